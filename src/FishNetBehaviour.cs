/*
 * A pooled effect object that moves to a position, shows one of sixteen child effects, and returns
 * itself to FishNetMgr 0.3 seconds after spawning.
 */
using UnityEngine;

public class FishNetBehaviour : MonoBehaviour
{
    [HideInInspector]
    public int pifuIndex;
    [HideInInspector]
    Transform[] pifuTable = new Transform[16];

    [HideInInspector]
    public Vector3 pos = Vector3.zero;

    private void Awake()
    {
        Init();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void Init()
    {
        for (var i = 0; i < pifuTable.Length; i++)
        {
            // Child names are numbered from 1, so slot 0 holds "VFX_cannon_bulletBoom_1".
            this.pifuTable[i] = this.transform.Find("VFX_cannon_bulletBoom_"+(i+1));
        }
    }

    public void OnSpawn(Vector3 pos ,int pifuIndex)
    {
        this.pos = pos;
        this.pifuIndex = pifuIndex;
        this.transform.position = this.pos;
        this.gameObject.SetActive(true);
        PlayVFX(pifuIndex);
        // The "OnDespawn" string must match the method name for Invoke to find it.
        this.Invoke("OnDespawn", 0.3f);
    }

    public void PlayVFX(int pifuIndex)
    {
        for (int i = 0; i < this.pifuTable.Length; i++)
        {
            this.pifuTable[i].gameObject.SetActive(false);
        }
        // The index is 1-based, so 1 shows slot 0 and 16 shows slot 15.
        this.pifuTable[pifuIndex - 1].gameObject.SetActive(true);
    }

    public void OnDespawn()
    {
        FishNetMgr.Get().Despawn(this);
    }

    void OnDespawned()
    {
        // Clears a pending timed despawn so it cannot fire after an earlier return.
        CancelInvoke("OnDespawn");
    }
}
