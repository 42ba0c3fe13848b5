/*
 * Awake inverts skinIds, so {101, 205} gives 101→0 and 205→1. A repeated ID keeps its last index.
 */
using System.Collections.Generic;

/// <summary>
/// 炮台皮肤: 服务器的皮肤ID(BatteryInUse) → 炮的序号(0起, 预制体Cannon_序号+1)
/// </summary>
public class SkinIndexMgr : MB_Singleton<SkinIndexMgr>
{
    // 按炮的序号排的皮肤ID
    public int[] skinIds = new int[0];
    public IDictionary<int, int> GunIndexBySkinId = new Dictionary<int, int>();

    void Awake()
    {
        SetInstance(this, false);
        for (int i = 0; i < skinIds.Length; i++)
        {
            GunIndexBySkinId[skinIds[i]] = i;
        }
    }
}
