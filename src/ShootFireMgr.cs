/*
 * Plays the muzzle flash: SpawnShootFire takes an effect from the ShootFire pool, OnSpawn places,
 * rotates and starts its particle child, and a coroutine on this manager returns it to the pool
 * 0.15 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;

public class ShootFireMgr : MonoBehaviour
{
    private static ShootFireMgr instance;

    SpawnPool shootFirePool;


    /// <summary>
    /// 获取ShootFireMgr实例
    /// </summary>
    /// <returns></returns>
    public static ShootFireMgr Get()
    {
        return instance;
    }


    void Awake()
    {
        instance = this;
    }


    /// <summary>
    /// start 处理shootFire对象池初始化
    /// </summary>
    void Start()
    {

        shootFirePool = PoolManager.Pools["ShootFire"];
    }


    void Update()
    {

    }

    public void SpawnShootFire(Vector3 pos, float angle)
    {
        Transform prefab = shootFirePool.prefabs["VFX_paoKouParent"];
        Transform poolTrans = shootFirePool.transform;
        Transform trans = shootFirePool.Spawn(prefab, poolTrans);

        OnSpawn(trans, pos, angle);
    }


    public void OnSpawn(Transform tras, Vector3 pos, float angle)
    {
        tras.position = pos;
        tras.localEulerAngles = new Vector3(0, 0, angle);
        tras.gameObject.SetActive(true);
        tras.Find("VFX_paoKou").GetComponent<ParticleSystem>().Play();
        // Every flash stays out exactly 0.15 seconds whatever the particle's own length, since the
        // return is timed here.
        StartCoroutine(OnDespawn(tras));
    }


    IEnumerator OnDespawn(Transform tras)
    {

        yield return new WaitForSeconds(0.15f);
        shootFirePool.Despawn(tras);
    }
}
