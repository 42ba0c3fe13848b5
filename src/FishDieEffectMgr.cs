/*
 * Spawns pooled particle effects at a dead fish's position from the FishDieEffect pool. Each
 * effect goes back to the pool after a fixed delay or when a DOTween flight ends. Awake publishes
 * the instance for Get and Start looks up the pool, so spawn calls made before Start have no pool.
 * Each public spawn method picks a prefab by name and passes it to an OnSpawn overload, which
 * positions it, plays a named child particle system and schedules the despawn.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FishDieEffectMgr : MonoBehaviour
{
    private static FishDieEffectMgr instance;
    private PathologicalGames.SpawnPool fishDieEffectPool;
    public static FishDieEffectMgr Get()
    {
        return instance;
    }
    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        fishDieEffectPool = PathologicalGames.PoolManager.Pools["FishDieEffect"];
    }
    void Update()
    {

    }
    public void SpawnFishDieEffect(Vector3 fishPos)
    {
        Vector3 tempPos = Vector3.zero;
        for (int i = 0; i < 8; i++)
        {
            // Scatters the eight effects up to 2 units right of the fish and up to 0.5 units above
            // it.
            tempPos = fishPos + new Vector3(Random.Range(0, 2f), Random.Range(0.0f, 0.5f), 0);
            Transform prefab = fishDieEffectPool.prefabs["VFX_NLYu_DiePrent"];
            Transform group = fishDieEffectPool.transform;

            Transform tras = fishDieEffectPool.Spawn(prefab, group);
            // The +1 here and the -1 below cancel out, so the main role's SeatID indexes
            // panelGunList directly.
            int seatIndex = NetObjMgr.Instance.GetMainRole().GetShort("SeatID") + 1;
            Transform toTansform = GunMgr.Get().panelGunList[seatIndex - 1].gunObj.transform;
            OnSpawn(tras, tempPos, toTansform);
        }
    }

    public void SpawnQiPaoEffect(Vector3 fishPos)
    {
        Transform prefab = fishDieEffectPool.prefabs["VFX_QiPao"];
        Transform group = fishDieEffectPool.transform;

        Transform tras = fishDieEffectPool.Spawn(prefab, group);
        OnSpawn(tras, fishPos);
    }

    public void SpawnHuoZHongEffect(Vector3 fishPos)
    {
        Transform prefab = fishDieEffectPool.prefabs["VFX_HuoZhong_DiePrent"];
        Transform group = fishDieEffectPool.transform;

        Transform tras = fishDieEffectPool.Spawn(prefab, group);
        // A fixed world point rather than a gun, so the Vector3 overload of OnSpawn is chosen.
        Vector3 gunPos = new Vector3(0, 3f, 0);
        OnSpawn(tras, fishPos, gunPos);
    }
    public void OnSpawn(Transform tras, Vector3 fishPos)
    {
        tras.position = fishPos;
        tras.Find("VFX_DaoJuYu_BaoPo").GetComponent<ParticleSystem>().Play();
        StartCoroutine(Close(tras));
    }

    public void OnSpawn(Transform tras, Vector3 fishPos, Transform gunTras)
    {
        tras.position = fishPos;
        Vector3 a = Vector3.right;
        Vector3 b = tras.position - gunTras.position;
        // Acos returns an unsigned angle from 0 to 180 degrees. For example, an effect straight
        // above the gun gives 90, which doubles to a 180 degree Z rotation.
        float angle = Mathf.Acos(Vector3.Dot(a.normalized, b.normalized)) * Mathf.Rad2Deg;

        tras.rotation = Quaternion.Euler(0, 0, angle * 2f);
        tras.Find("VFX_NengLiangYu_Die").GetComponent<ParticleSystem>().Play();
        PlayMove(tras, fishPos, gunTras.position);
    }

    public void OnSpawn(Transform tras, Vector3 fishPos, Vector3 overPos)
    {
        tras.position = fishPos;
        tras.Find("VFX_DaoJuYu_HuoZhong").GetComponent<ParticleSystem>().Play();
        PlayMove(tras, fishPos, overPos);
    }
    public void PlayMove(Transform tras, Vector3 fishPos, Vector3 gunPos)
    {
        Sequence mySequence = DOTween.Sequence();
        // The effect is already at fishPos, so this tween holds it in place for 0.7 seconds before
        // the 1 second linear flight.
        mySequence.Append(tras.DOMove(fishPos, 0.7f));
        // The target is read once when the flight is built, so a gun that moves afterwards is not
        // followed.
        mySequence.Append(tras.DOMove(gunPos, 1).SetEase(Ease.Linear).OnComplete(() => {
            fishDieEffectPool.Despawn(tras);
        }));
    }
    IEnumerator Close(Transform tras)
    {
        // Despawns after one second regardless of how long the particle system runs.
        yield return new WaitForSeconds(1);
        tras.Find("VFX_DaoJuYu_BaoPo").GetComponent<ParticleSystem>().Stop();
        fishDieEffectPool.Despawn(tras);
    }
}
