/*
 * Drives one special skill cannon for a seat. Init places the barrel, stores the skill type,
 * owning gun and seat, and checks whether that seat belongs to the local player. For the local
 * player, InitUI shows a countdown tip and a gold counter. DelayAutoFire runs a 20-second
 * countdown that ends in StartFire; StartFire can also be called directly, and it stops the
 * countdown before handing off to the overridable Fire. BulletHitFish reports kills to the server
 * only for the local player, and OnSkillEnd animates the normal cannon, sends the end message and
 * resets the GunMgr flags.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using NorvaBex.GameClient.Fish;
using NorvaBex.GameClient.Network;
using SimpleJson;
using DG.Tweening;

/// <summary>
/// 功能炮管
/// </summary>
public class BaseFunctionCannon : MonoBehaviour
{
    #region 字段
    /// <summary>
    /// 超时tip
    /// </summary>
    [SerializeField]
    private GameObject m_goTip;

    /// <summary>
    /// 超时文本
    /// </summary>
    [SerializeField]
    private Text m_textAutoFireCounter;

    /// <summary>
    /// 发射时间初始值
    /// </summary>
    private float _currentTimeForAutoFire;

    /// <summary>
    /// 时间流逝
    /// </summary>
    private Coroutine m_coroutineAutoFire;

    /// <summary>
    /// goldObj
    /// </summary>
    [SerializeField]
    private GameObject m_goGold;

    /// <summary>
    /// gold
    /// </summary>
    [SerializeField]
    private Text m_textGoldNum;

    /// <summary>
    /// gold num
    /// </summary>
    private int _curentGoldNum;

    /// <summary>
    /// 特殊炮的类型
    /// </summary>
    [HideInInspector]
    public int type;

    /// <summary>
    /// 使用当前技能的炮
    /// </summary>
    [HideInInspector]
    public GunBehaviour currentGun;
    #endregion

    #region 组件
    /// <summary>
    /// Barrel transform that Init, SetCannonObjPos, SetCannonObjAngle and DoCannonMove position and
    /// rotate.
    /// </summary>
    [SerializeField]
    private Transform _cannonObj;
    #endregion

    /// <summary>
    /// 是否为当前玩家
    /// </summary>
    public bool isPlayer { get; set; }

    /// <summary>
    /// 座位id
    /// </summary>
    public int seatId { get; private set; }

    /// <summary>
    /// 自动发射状态
    /// </summary>
    private bool m_boolAutoFireState;

    /// <summary>
    /// 初始化
    /// </summary>
    protected virtual void Awake()
    {
        // Both UI pieces start hidden, and only InitUI shows them, for the local player only.
        m_goTip.SetActive(false);
        m_goGold.SetActive(false);

    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="type">功能炮种类</param>
    /// <param name="gun">当前炮塔</param>
    /// <param name="seatId">座位id</param>
    /// <param name="pos">pos</param>
    /// <param name="angle">angle</param>
    public virtual void Init(int type, GunBehaviour gun, int seatId, Vector3 pos, Vector3 angle)
    {
        // The gold total restarts at 0 on each Init because SetGoldNumShow adds onto it rather
        // than replacing it.
        _curentGoldNum = 0;
        _cannonObj.transform.position = pos;
        _cannonObj.transform.localEulerAngles = angle;
        this.type = type;
        currentGun = gun;
        this.seatId = seatId;
        // Compares the main role's SeatID, read with 0 as the default argument, against this seat.
        // The result controls the UI, the server messages and the GunMgr flag changes throughout
        // the class.
        isPlayer = NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) == seatId;

    }

    /// <summary>
    /// UI初始化
    /// </summary>
    public virtual void InitUI()
    {
        if (isPlayer)
        {
            // The tip is moved to the world origin before it is shown.
            m_goTip.transform.position = Vector3.zero;
            m_goTip.SetActive(true);

            // The displayed number resets to match the _curentGoldNum reset done in Init.
            m_textGoldNum.text = "0";
            // The gold counter is anchored left or right depending on the seat; see GetGoldPos.
            m_goGold.GetComponent<RectTransform>().anchoredPosition = GetGoldPos();
            m_goGold.SetActive(true);
        }

    }


    /// <summary>
    /// 延迟自动发射
    /// </summary>
    public void DelayAutoFire(float angle, bool backRow, bool isOpenOrRefresh)
    {
        // Any running countdown is stopped first, so calling this again restarts from 20 instead
        // of running two timers.
        if (m_coroutineAutoFire != null)
        {
            StopCoroutine(m_coroutineAutoFire);
        }

        m_coroutineAutoFire = StartCoroutine(AutoFire(angle, backRow, isOpenOrRefresh));
    }

    /// <summary>
    /// 自动发射
    /// </summary>
    private IEnumerator AutoFire(float angle, bool backRow, bool isOpenOrRefresh)
    {
        // Counts in whole seconds. The text shows 20, 19, …, 1 for one second each, so the skill
        // auto-fires about 20 s after the start.
        _currentTimeForAutoFire = 20;
        while (_currentTimeForAutoFire > 0)
        {
            m_textAutoFireCounter.text = string.Format("—{0}s后将自动释放技能—", _currentTimeForAutoFire);
            yield return new WaitForSeconds(1);
            _currentTimeForAutoFire--;
        }

        // On expiry the skill fires with isGunLive true through StartFire, which hides the tip and
        // sets the firing flag the same way a manual fire does.
        StartFire(angle, backRow, isOpenOrRefresh, true);
    }

    /// <summary>
    /// 发射
    /// </summary>
    public virtual void Fire(float angle, bool backRow, bool isOpenOrRefresh, bool isGunLive = true)
    {
        // The base implementation only clears bCanuseFuncFishSkill, and only for type 1.
        if (type == 1)
        {
            GunMgr.Get().bCanuseFuncFishSkill = false;
        }


    }

    /// <summary>
    ///  发射
    /// </summary>
    public void StartFire(float angle, bool backRow, bool isOpenOrRefresh, bool isGunLive = true)
    {
        // Stopping the countdown here prevents a manual fire from being followed by a second,
        // automatic fire when the timer runs out.
        if (m_coroutineAutoFire != null)
        {
            StopCoroutine(m_coroutineAutoFire);

        }
        if (m_goTip.activeInHierarchy)
        {
            m_goTip.SetActive(false);
        }

        if (isPlayer)
        {
            // bIsFiringPeriod is set only for the local player and is cleared again in OnSkillEnd.
            GunMgr.Get().bIsFiringPeriod = true;
        }

        Fire(angle, backRow, isOpenOrRefresh, isGunLive);
    }

    /// <summary>
    /// 发送给服务器初始化
    /// </summary>
    public void SendToServeinit(float angle, bool backRow, bool isOpenOrRefresh, bool isGunLive = true) //desc	JSONObject	其他数据，具体不同的技能使用情况不一样
    {
        // The fire parameters travel as a JSON string inside the protobuf message, and Type
        // carries the skill type.
        FishSkillInitData data = new FishSkillInitData();
        data.Type = type;//技能类型
        JsonObject json = new JsonObject();
        json["seatId"] = seatId;
        json["angle"] = angle;
        json["backRow"] = backRow;
        json["isOpenOrRefresh"] = isOpenOrRefresh;
        json["isGunLive"] = isGunLive;
        data.JsonData = json.ToString();

        // CodedOutputStream buffers its output, so Flush must run before ToArray or the array
        // would miss bytes.
        var stream = new System.IO.MemoryStream();
        Google.Protobuf.CodedOutputStream mCodeOutStream = new Google.Protobuf.CodedOutputStream(stream);
        data.WriteTo(mCodeOutStream);
        mCodeOutStream.Flush();

        byte[] _encodeMessage = stream.ToArray();

        NetManager.Get().SendMsg((int)CMDFish.FishSkillInitData, _encodeMessage);
    }

    /// <summary>
    /// 发送给服务器释放
    /// </summary>
    public void SendToServeEnd()
    {
        // Uses the same message id as the init call; a JSON object containing end = true marks the
        // skill as finished.
        FishSkillInitData data = new FishSkillInitData();
        data.Type = type;//技能类型
        JsonObject json = new JsonObject();
        json["end"] = true;
        data.JsonData = json.ToString();

        var stream = new System.IO.MemoryStream();
        Google.Protobuf.CodedOutputStream mCodeOutStream = new Google.Protobuf.CodedOutputStream(stream);
        data.WriteTo(mCodeOutStream);
        mCodeOutStream.Flush();

        byte[] _encodeMessage = stream.ToArray();

        NetManager.Get().SendMsg((int)CMDFish.FishSkillInitData, _encodeMessage);
    }

    /// <summary>
    /// 发送给服务器 杀死鱼        //子弹击中
    /// </summary>
    public void SendToServeKillFish(List<int> fishIndexList)
    {
        // Hits use a separate commit message and message id, and the fish indexes go in as a
        // repeated field instead of JSON. An empty list still sends a message, just with no
        // indexes.
        FishSkillCommitData data = new FishSkillCommitData();
        data.Type = type;

        foreach (var id in fishIndexList)
        {
            data.FishIndex.Add(id);
        }

        var stream = new System.IO.MemoryStream();
        Google.Protobuf.CodedOutputStream mCodeOutStream = new Google.Protobuf.CodedOutputStream(stream);
        data.WriteTo(mCodeOutStream);
        mCodeOutStream.Flush();

        byte[] _encodeMessage = stream.ToArray();

        NetManager.Get().SendMsg((int)CMDFish.FishSkillComputData, _encodeMessage);

    }

    /// <summary>
    /// 子弹命中鱼
    /// </summary>
    public void BulletHitFish(Vector3 pos, GameObject objFish)
    {
        // Hits on a missing object, on a fish already dead or dying, or while there is no main
        // role are ignored.
        if (objFish == null)
        {
            return;
        }
        var fish = FishMgr.Get().GetFishByObj(objFish);
        if (fish.isDead || fish.isDying)
        {
            return;
        }

        if (NetObjMgr.Instance.GetMainRole() == null)
        {
            return;
        }

        // Only the local player's cannon reports the kill, but every cannon applies TakeDamage
        // below.
        if (isPlayer)
        {
            SendToServeKillFish(new List<int>() { fish.fishIndex });
        }


        fish.TakeDamage(isPlayer);
    }

    /// <summary>
    /// 技能结束
    /// </summary>
    public virtual void OnSkillEnd()
    {
        // Type 1 runs two stages. First it calls MoveUpDownNormalCannon(true) with the skill
        // background, then hides this cannon and the background, then calls
        // MoveUpDownNormalCannon(false). The flags are reset only after the second stage
        // completes.
        if (type == 1)
        {
            Transform skillBg = GunMgr.Get().panelGunList[seatId].transform.Find("SkillCannon1Bg");

            GunMgr.Get().panelGunList[seatId].MoveUpDownNormalCannon(true, () =>
            {
                if (isPlayer)
                {
                    SendToServeEnd();
                }
                gameObject.SetActive(false);
                Utilss.SetActive(skillBg, false);
                GunMgr.Get().panelGunList[seatId].MoveUpDownNormalCannon(false, () =>
                {
                    if (isPlayer)
                    {
                        GunMgr.Get().bIsEquipFuncCannon = false;
                        GunMgr.Get().bCanuseFuncFishSkill = false;
                        GunMgr.Get().bIsFiringPeriod = false;
                        // Auto fire is restored only after the normal cannon's second move
                        // finishes.
                        SetAutoFireState();
                    }
                });
            }, skillBg);
        }
        else
        {
            // Other types make a single MoveUpDownNormalCannon(false) call and do everything in
            // its callback. Here the end message is sent after the flags are cleared; type 1 sends
            // it before hiding.
            GunMgr.Get().panelGunList[seatId].MoveUpDownNormalCannon(false, () =>
            {
                gameObject.SetActive(false);
                if (isPlayer)
                {
                    GunMgr.Get().bIsEquipFuncCannon = false;
                    GunMgr.Get().bCanuseFuncFishSkill = false;
                    GunMgr.Get().bIsFiringPeriod = false;
                    SendToServeEnd();
                    SetAutoFireState();
                }
            });
        }
    }

    /// <summary>
    /// 设置功能炮角度
    /// </summary>
    public virtual void SetCannonObjAngle(Vector3 angle)
    {
        _cannonObj.localEulerAngles = angle;
    }

    /// <summary>
    /// 设置功能炮位置
    /// </summary>
    public virtual void SetCannonObjPos(Vector3 pos)
    {
        _cannonObj.position = pos;
    }

    /// <summary>
    /// 移动功能炮
    /// </summary>
    /// <param name="targetPos">目标pos</param>
    public void DoCannonMove(float time, Vector3 targetPos, System.Action end)
    {
        // The move starts after a 1 s delay. The UI is set up only on arrival, then the end
        // callback runs, so a null end throws at that point.
        _cannonObj.DOMove(targetPos, time).SetDelay(1).OnComplete(() =>
        {
            InitUI();
            end();
        });
    }

    /// <summary>
    /// 金币数量
    /// </summary>
    public void SetGoldNumShow(int num)
    {
        // Adds to the running total: calls with 50 and then 30 show 80.
        _curentGoldNum += num;
        m_textGoldNum.text = _curentGoldNum.ToString();

    }

    #region method
    /// <summary>
    /// 获取金币位置
    /// </summary>
    private Vector2 GetGoldPos()
    {
        // Seats 0 and 2 place the counter 245 units right of its anchor, other seats 245 units
        // left, both 105 units up.
        if (seatId == 0 || seatId == 2)
        {
            return new Vector2(245, 105);
        }
        else
        {
            return new Vector2(-245, 105);
        }
    }
    #endregion

    /// <summary>
    /// 获得玩家是否开启自动发射状态
    /// </summary>
    public void GetAutoFireState(bool value)
    {
        // Stores the player's auto-fire setting so SetAutoFireState can restore it after the
        // skill.
        m_boolAutoFireState = value;
    }

    /// <summary>
    /// 技能使用完后 若自动发射状态是开启的，则重新开启自动发射
    /// </summary>
    private void SetAutoFireState()
    {
        // OnAutoValueChange is called only when the stored setting is on and GunMgr.isAuto is off,
        // so it is skipped when auto fire is already running.
        if (m_boolAutoFireState && !GunMgr.Get().isAuto)
        {
            GunMgr.Get().OnAutoValueChange();
        }
    }


    /// <summary>
    /// OnDisable
    /// </summary>
    protected virtual void OnDisable()
    {
        // Hiding the UI here means a reactivated cannon stays without UI until InitUI runs again.
        m_goTip.SetActive(false);
        m_goGold.SetActive(false);
    }
}
