/*
 * Holds the four seat cannons and the local player's firing state, and turns hits, tinder use and
 * cannon skills into protobuf messages for the game server. Every call about the local cannon
 * indexes panelGunList by the main role's SeatID, read fresh from NetObjMgr each time. So the list
 * must be ordered by seat, and login must have set the main role first. The lock countdown runs on
 * MonoBehaviour Invoke and ends in SuoDingEnd, which clears the lock here and in FishMgr.
 */
using System.Collections.Generic;
using Google.Protobuf;
using NorvaBex.GameClient.Fish;
using NorvaBex.GameClient.Network;
using UnityEngine;

/// <summary>
/// 游戏面板的四个炮台(按0起的座位号)和本机玩家的开炮状态(自动, 锁定, 狂暴, 技能); 击中, 火种, 炮台技能发给游戏服
/// </summary>
public class GunMgr : MB_Singleton<GunMgr>
{
    // 面板上的炮台, 按座位号(SeatID)排
    public List<GunBehaviour> panelGunList = new List<GunBehaviour>();
    // 新手指引
    public Transform theWay;
    [HideInInspector]
    public FishBehaviour lockFish;
    [HideInInspector]
    public bool isAuto;
    [HideInInspector]
    public bool isCrazy;
    [HideInInspector]
    public bool bCanuseFuncFishSkill;
    [HideInInspector]
    public bool bIsEquipFuncCannon;
    [HideInInspector]
    public bool bIsFiringPeriod;
    [HideInInspector]
    public bool bUseSkill;
    [HideInInspector]
    public bool bCanFire = true;
    [HideInInspector]
    public bool bRatateBySkill;

    void Awake()
    {
        SetInstance(this, false);
    }

    // 座位号 → 屏幕位置1..4; 本机玩家坐3/4号位时画面转了180度
    public int[] indexList
    {
        // Seats 2 and 3 (the third and fourth) get the rotated order, so seat 0 then shows at
        // position 3. A new array is built on every read.
        get { return MySeat() >= 2 ? new int[] { 3, 4, 1, 2 } : new int[] { 1, 2, 3, 4 }; }
    }

    private int MySeat()
    {
        // Falls back to seat 0 while the main role has no SeatID property yet.
        return NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0);
    }

    private void Send(C2SMsgDef id, IMessage msg)
    {
        // Serializes the message and sends it under its id through NetManager.SendMsg, which only
        // warns and drops it when no socket is connected.
        NetManager.Get().SendMsg((int)id, msg.ToByteArray());
    }

    // owner: 自己的子弹为-1, 否则是开炮玩家的对象ID
    public void HitFishToService(int bulletIndex, int hitCount, List<int> fishIndexes, long owner)
    {
        HitFish hit = new HitFish { BulletIndex = bulletIndex, HitCount = hitCount, Owner = owner };
        // The indexes are appended to the repeated field, so an empty list sends a hit that names
        // no fish.
        hit.FishIndex.Add(fishIndexes);
        Send(C2SMsgDef.C2S_HIT_FISH, hit);
    }

    // 火种按钮只在3号和11号房出现, 11号房用另一个消息号
    public void UseHuoZhongToService(int count)
    {
        // The room type comes from the desk's Type property, so a desk object must already be
        // synced.
        Send(NetObjMgr.Instance.GetDesk().GetInt("Type") == 11 ? C2SMsgDef.C2S_USE_TINDER_S : C2SMsgDef.C2S_USE_TINDER, new UseTinder { Count = count });
    }

    // 炮台技能倒计时结束: 朝炮口方向放技能, 自己的炮台播特效, 然后可以再开炮
    public void UseSkill(float angle)
    {
        Send(C2SMsgDef.C2S_USE_BATTERY_SKILL, new UseBatterySkill { Angle = angle });
        panelGunList[MySeat()].PlaySkillVFX();
        bUseSkill = false;
        // Firing is allowed again only after the skill message is sent and the effect started.
        bCanFire = true;
    }

    public void SetCrazy(bool crazy)
    {
        isCrazy = crazy;
    }

    // 锁定道具剩余的秒数, 到时解除锁定; 0 停掉计时
    public void SuoDingTimer(int seconds)
    {
        // Cancelling first makes a new count replace a running one. For example, SuoDingTimer(10)
        // then SuoDingTimer(3) ends the lock 3 s after the second call.
        CancelInvoke("SuoDingEnd");
        if (seconds > 0)
        {
            Invoke("SuoDingEnd", seconds);
        }
    }

    private void SuoDingEnd()
    {
        SelfUnLockFish();
        FishMgr.Get().SetSuoDing(false);
    }

    public void SelfUnLockFish()
    {
        lockFish = null;
        panelGunList[MySeat()].UnLockFish();
    }

    public void CloseAuto()
    {
        isAuto = false;
        panelGunList[MySeat()].ShowAutoEffect(false);
    }

    // 自动开炮按钮
    public void OnAutoValueChange()
    {
        isAuto = !isAuto;
        panelGunList[MySeat()].ShowAutoEffect(isAuto);
    }
}
