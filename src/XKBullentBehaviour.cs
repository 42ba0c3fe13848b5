/*
 * Runs a beam cannon's energy meter, effects and hit sweeps. For the local player during GunMgr's
 * firing period, Update drains a 20-second meter, twice as fast once firing has begun, and shows
 * it as a percentage; it starts the closing effects at four seconds left and ends the skill when
 * the meter reaches zero. StartFire takes both local aims and server refresh messages. The first
 * refresh starts the firing animation, and for the player it starts a 0.3-second rectangle sweep
 * that damages fish and reports them. Other players' cannons drain the meter locally and close
 * after eight seconds, and GunLeave lowers the cannon before deactivating it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using NorvaBex.GameClient.Audio;
using NorvaBex.GameClient.Fish;
using Spine;
using Spine.Unity;
// 闪电霹雳
public class XKBullentBehaviour : MonoBehaviour
{
	[SerializeField] Transform m_vfxdianliu;
	[SerializeField] Transform m_vfxyan;
	[SerializeField] Transform m_vfxdianliu1;
	[SerializeField] Transform m_vfxjuguangKai;
	[SerializeField] Transform m_vfxjuguangjieshu;
	private float _currentTimePerShow;

	/// <summary>
	/// Meter length in seconds at drain rate 1.
	/// </summary>
	private float _totalShowTime = 20;
	private float _currentShowTime;
	private float _speed = 1;
	/// <summary>
	/// Width passed to FishMgr's rectangle test.
	/// </summary>
	private float xDistance = 1;
	/// <summary>
	/// True only on other players' cannons from their start of firing to their close, so their
	/// meter drains here without server ticks.
	/// </summary>
	private bool PowerChange = false;      //判断是玩家还是其他人

    [SerializeField]
    private Transform _firePos;
    [SerializeField]
    private XKSkillCannon _CannonParent;
	[SerializeField] 
	private SkeletonGraphic m_spineAni;
	/// <summary>
	/// hasFapao marks that firing has begun this round and m_closeFapao that the closing effect has
	/// played; PlayEffect(1) clears both.
	/// </summary>
	private bool hasFapao = false;//发炮动画是否已经调用
	private bool m_closeFapao = false;
	void Start()
	{
		_currentShowTime = _totalShowTime;
		PowerChange = false;
		hasFapao = false;

		m_spineAni.AnimationState.SetCompleteEvent(NormalSpineCom);
	}

	public void NormalSpineCom(TrackEntry trackEntry)
	{
		// Relies on TrackEntry.ToString giving the animation name, chaining the one-shot fapao
		// into the looping fapaozhong.
		if(trackEntry.ToString()== "fapao")
		{
		 	m_spineAni.AnimationState.SetAnimation(0,"fapaozhong",true);
		}
	}

	void Update()
	{
        if (_CannonParent.isPlayer && GunMgr.Get().bIsFiringPeriod)
        {
			if(hasFapao)
			{ 
				_speed = 2;
			}
			else
			{
				_speed = 1;
			}
            // Example: two seconds of firing at rate 2 takes 20 down to 16, shown as 80.
            _currentShowTime -= Time.deltaTime * _speed;
			
            _CannonParent.SetPowerShow((int)((_currentShowTime / _totalShowTime) * 100));
			if(_currentShowTime <= 4 && !m_closeFapao)
			{
				m_closeFapao = true;
				PlayEffect(3);
			}
            // Ends once, on the frame the meter runs out, whether or not firing has begun.
            if (_currentShowTime <= 0 && _currentShowTime + Time.deltaTime * _speed > 0)
            {
				hasFapao = false;
                _CannonParent.SendToServeinit(0,false,true,false);
				GunLeave();
			}
        }
        if(PowerChange && !_CannonParent.isPlayer)    //别人控制能量减少
		{
            // At rate 2, the eight seconds before ClosePart drain 16 of 20, and ClosePart then
            // sets the meter to 0.
            _currentShowTime -= Time.deltaTime * 2;
            _CannonParent.SetPowerShow((int)((_currentShowTime / _totalShowTime) * 100));
        }
	}
	public void CloseJuguangKai()
	{
		Utilss.SetActive(m_vfxjuguangKai,false);
	}
	/// <summary>
	/// Type 1 shows dianliu and yan and resets the round flags. Type 2 shows dianliu1 and
	/// juguangKai. Type 3 shows dianliu, juguangKai and juguangjieshu, hides juguangKai after 0.5 s
	/// and restores idle after 0.7 s. Any other type, such as 4, hides all five.
	/// </summary>
	public void PlayEffect(int type)
	{
		Utilss.SetActive(m_vfxjuguangjieshu,type == 3);
		if (type == 1)
		{
			hasFapao = false;
			m_closeFapao = false;
		}
		else if (type == 3)
		{
			Invoke("CloseJuguangKai",0.5f);
			StartCoroutine(Delay(0.7f,()=>{
				ShowRestEffect();
			}));
		}
		Utilss.SetActive(m_vfxdianliu, type == 1 || type == 3);
		Utilss.SetActive(m_vfxyan, type == 1);
		Utilss.SetActive(m_vfxdianliu1, type == 2);
		Utilss.SetActive(m_vfxjuguangKai, type == 2 || type == 3);
	}
	public void ClosePart()     //别人的霹雳炮关闭
	{
		PowerChange = false;
		_CannonParent.SetPowerShow(0);
		PlayEffect(3);
	}
	/// <summary>
	/// 起玩家炮方法
	/// </summary>
	/// <param name="isOpenOrRefresh">是否是刷新消息</param>    //为true为刷新消息
	public void StartFire(float angle, bool backRow, bool isOpenOrRefresh,bool isGunLive)
	{
		// An inactive gun on another player's cannon leaves at once.
		if (!isGunLive && !_CannonParent.isPlayer)
		{
			GunLeave();
			return;
		}
		if (isOpenOrRefresh)     //服务器刷新消息
		{
			transform.localEulerAngles = new Vector3(0,0,angle);
			// Starts firing only on the first refresh of a round, and never after the closing
			// effect has played.
			if (!hasFapao && !m_closeFapao)
			{
				hasFapao = true;
				PlayEffect(2);
				GlobalCSharpCallLua.Get().PlayAudio("xukong01");
				ShowFiringEffect();
				if(!_CannonParent.isPlayer)
				{
					Invoke("ClosePart",8);
					PowerChange = true;
				}
			}
			// The IsInvoking check keeps repeated refreshes from stacking sweeps.
			if (_CannonParent.isPlayer && !IsInvoking("RectangleCollider"))
			{
				InvokeRepeating("RectangleCollider",0,0.3f);
			}
		}
		// The player's cannon reports every call, refresh or not.
		if (_CannonParent.isPlayer)
		{
			_CannonParent.SendToServeinit(angle,false,isOpenOrRefresh,true);
		}
	}
    public void RectangleCollider()
    {
		// The sweep cancels itself once hasFapao is cleared.
		if (!hasFapao)
		{
			CancelInvoke("RectangleCollider");
			return;
		}
        Vector3 xyFront = transform.position;
        Vector3 xyEnd = _firePos.transform.position;
        List<int> fishList = FishMgr.Get().RectangleCollider(_CannonParent.seatId, xyFront, xyEnd, xDistance);
        foreach (var item in fishList)
        {
            FishBehaviour fish = FishMgr.Get().GetFishById(item);
            // Fish missing at lookup are skipped, but the whole id list still goes to the server.
            if (fish == null)
            {
                continue;
            }
            fish.TakeDamage(_CannonParent.isPlayer);
        }
        _CannonParent.SendToServeKillFish(fishList);
    }

	private void GunLeave()
	{
		hasFapao = false;
		ShowFireEndEffect();
		// Deactivation happens in the callback after the cannon moves, which also triggers
		// OnDisable.
		GunMgr.Get().panelGunList[_CannonParent.seatId].MoveUpDownNormalCannon(true, () => {
                     _CannonParent.OnSkillEnd();
                     this.gameObject.SetActive(false);
                 }, _CannonParent.transform);
		 CancelInvoke("RectangleCollider");
	}

	// 开启持续性特效   开启霹雳延伸发射激光
	public void ShowContinuousEffect(bool isShow)
	{
		Utilss.SetActive(m_spineAni.transform, isShow);
	}

	// 显示静止状态特效   初始化霹雳炮
	public void ShowRestEffect()
	{
        m_spineAni.AnimationState.SetAnimation(0, "daiji", true);
	}
    public void ShowchuchangEffect()
    {
        m_spineAni.AnimationState.SetAnimation(0,"chuchang",true);
    }
	private void ShowFiringEffect()
	{
		m_spineAni.AnimationState.SetAnimation(0,"fapao",false);
	}

	private void ShowFireEndEffect()
	{
        m_spineAni.AnimationState.SetAnimation(0, "jieshufapao", false);
	}

    private  IEnumerator Delay(float delay, System.Action action)
    {
        yield return new WaitForSeconds(delay);
        if (action != null)
        {
            action();
        }
    }

    /// <summary>
    /// Refills the meter, hides every effect through PlayEffect(4), then shows dianliu again.
    /// </summary>
    private void OnDisable()
    {
		PowerChange = false;
		_currentShowTime = _totalShowTime;
		CancelInvoke("RectangleCollider");
        ShowchuchangEffect();
		PlayEffect(4);
		Utilss.SetActive(m_vfxdianliu, true);
    }
}
