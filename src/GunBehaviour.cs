/*
 * Runs one player seat's cannon in a multi-seat fishing scene. Awake/InitObj cache UI children by
 * path. Set binds the seat to a networked player object (uidObj), and the handlers registered in
 * InitHandle refresh bullet value, cannon skin and skill state whenever NetObjMgr reports a
 * property change. Aiming runs from a pointer or locked-fish screen position into
 * CaculateGunDirection, which stores rotateAngel; DoFire then spawns bullets through BulletMgr and
 * changes the local player's coins. Much of the behaviour branches on whether index equals the
 * local player's SeatID + 1, and PanDuanStatus decides whether a seat faces the opposite row.
 * Skill cannons, the SkillCannon_3 rabbit cannon, buff effects and queued lucky-disk results are
 * moved, shown and hidden with DOTween, coroutines and Invoke timers.
 */
using UnityEngine;
using System.Collections;
using NorvaBex.GameClient;
using NorvaBex.GameClient.Fish;
using UnityEngine.EventSystems;
using NorvaBex.GameClient.Network;
using static NorvaBex.GameClient.Context;
using UnityEngine.UI;
using DG.Tweening;
using Spine.Unity;
using Spine;
using SimpleJson;
using System.Collections.Generic;


public class GunBehaviour : MonoBehaviour
{

	/// <summary>
	/// Each instance overwrites this in Awake, so with one component per seat it holds whichever
	/// seat woke last.
	/// </summary>
	private static GunBehaviour instance;
	/// <summary>
	/// Backing field for index, the 1-based seat number that is compared with the local player's
	/// SeatID + 1 throughout.
	/// </summary>
	private int _index;

	/// <summary>
	/// 风暴帽子状态:等于0状态不按
	/// 等于1状态,被按过一次，还没按的状态
	/// </summary>
	private int m_rageState;


	/// <summary>
	/// 一次瞄准器技能和加速技能的特效生成的位置
	/// </summary>
	private Transform skillpao3;
	/// <summary>
	/// Returns the last-woken seat only; other seats are reached through their own references.
	/// </summary>
	public static GunBehaviour Get()
	{
		return instance;

	}

	/// <summary>
	/// InitObj must run first because almost every later method reads the fields it caches.
	/// posIndex comes from the fourth character of the object name, e.g. "Gun3" gives 3, so a name
	/// shorter than four characters makes Substring throw.
	/// </summary>
	private void Awake()
	{
		instance = this;
		InitObj();
		PanelGunInit();
		// skillEffects is static and shared by every seat, so only the first seat to wake fills
		// it; the Count check keeps later seats from adding duplicate keys, which Dictionary.Add
		// would reject with an exception.
		if (skillEffects.Count == 0)
		{
			skillEffects.Add("skill_lock", "Assets/DevHere/ZZPrefabs/Skills/LockBuff.prefab");
			skillEffects.Add("skill_speed", "Assets/DevHere/ZZPrefabs/Skills/SpeedBuff.prefab");
			skillEffects.Add("skill_rage", "Assets/DevHere/ZZPrefabs/Skills/RageBuff.prefab");
			skillEffects.Add("skill_double", "Assets/DevHere/ZZPrefabs/Skills/DoubleBuff.prefab");
		}


		//标记用户当前在那个海葵
		posIndex = Utilss.TryParseInt(name.Substring(3, 1));
	}

	/// <summary>
	/// Drops queued skill tips and destroys the buff effect instances created under effectRoot by
	/// OnUseSkill.
	/// </summary>
	private void OnDestroy()
	{
		skillTipQueue.Clear();
		ClearBuffEffects();
	}

	void Start()
	{
	}

	void Update()
	{
		// While a lock is active, SetLock runs each frame to re-aim at the fish or release it once
		// the fish is gone.
		if (bIsLocking)
		{
			SetLock();
		}
	}
	/// <summary>
	/// Required paths (Gun/Score/TextGunValue, Gun/GunObj, the KuangBao VFX, SkillAnNiu, SurTime,
	/// FirePosition) are dereferenced directly, so a prefab without them throws here. The
	/// GunMallBtn, OverGunUI and GunFire parts are optional and checked for null.
	/// </summary>
	public void InitObj()
	{
		textGunValue = transform.Find("Gun/Score/TextGunValue").GetComponent<Text>();
		gunObj = transform.Find("Gun/GunObj").gameObject;
		kuangbaoVFX = transform.Find("Gun/VFX_DaoJu_KuangBao").GetComponent<ParticleSystem>();

		// Only seat prefabs that contain GunMallBtn get Btn and its three buttons, which are taken
		// by child order 0, 1, 2, so reordering those children changes which handler each button
		// runs.
		var gunMallTr = transform.Find("GunMallBtn");
		if (gunMallTr != null)
		{
			gunMallBtn = transform.Find("GunMallBtn").GetComponent<Button>();
			gunMallBtn.onClick.AddListener(OnClickGunMall);
			Btn = transform.Find("Btn").gameObject;
			Btn.SetActive(false);
			//告示牌
			chatBtn = Btn.transform.GetChild(0).GetComponent<Button>();
			chatBtn.onClick.AddListener(OnChatBtnClick);
			//背包按钮
			packBtn = Btn.transform.GetChild(1).GetComponent<Button>();
			packBtn.onClick.AddListener(OnPackBtnClick);
			//$充值
			batteryBtn = Btn.transform.GetChild(2).GetComponent<Button>();
			batteryBtn.onClick.AddListener(OnBatteryBtnClick);
		}

		skillAnNiu = transform.Find("Gun/GunObj/SkillAnNiu").gameObject;
		SurTime = transform.Find("Gun/Score/SurTime").GetComponent<Text>();

		overGunUITf = transform.Find("OverGunUI");
		//超海枪控制按钮
		if (overGunUITf != null)
		{
			objIncrease = transform.Find("OverGunUI/ButtonIncrease").gameObject;
			btnIncrease = transform.Find("OverGunUI/ButtonIncrease/Icon").GetComponent<Button>();
			objIncrease.gameObject.SetActive(false);
			objDecrease = transform.Find("OverGunUI/ButtonDecrease").gameObject;
			btnDecrease = transform.Find("OverGunUI/ButtonDecrease/Icon").GetComponent<Button>();
			objDecrease.gameObject.SetActive(false);
		}

		//显示火种
		firePosition = transform.Find("Gun/GunObj/FirePosition").gameObject;
		// Found by absolute scene path, so it exists only if the PanelGame clone is already loaded
		// when this seat wakes. Every seat that finds it adds its own listener to the same button.
		var huoZhongTr = GameObject.Find("CanvasGS/BottomUIRoot/BottomUI/PanelGame(Clone)/UpUI/GunFire");
		if (huoZhongTr != null)
		{
			huoZhongObj = huoZhongTr.gameObject;
			huoZhongbtn = huoZhongObj.transform.Find("GunFireBtn").GetComponent<Button>();
			huoZhongbtn.onClick.AddListener(OnClickHuoZhong);
		}
		//摇晃骰子
		touziTran = transform.Find("UserInfo/DiceText");
		tfSkillTipLayout = transform.Find("Gun/Layout");

		//技能特效层
		effectRoot = transform.Find("Gun/EffectRoot");

		// Only Gun1 and Gun2 get the trial-time text and the auto-fire glow; for other seats both
		// stay null, and the methods that use them check for that.
		if (gameObject.name.Equals("Gun1") || gameObject.name.Equals("Gun2"))
		{
			Transform tfTrial = transform.Find("OverGunUI/ButtonDecrease/Text");
			if (tfTrial != null)
				textTrialAutoTime = tfTrial.GetComponent<Text>();
			autoEffect = transform.Find("OverGunUI/ButtonDecrease/Icon/zidongliuguangeffect_01");

		}
		if (autoEffect)
			Utilss.SetActive(autoEffect, false);
	}

	/// <summary>
	/// Does nothing for seats without the glow, i.e. other than Gun1 and Gun2.
	/// </summary>
	public void ShowAutoEffect(bool bShow)
	{
		if (autoEffect)
			Utilss.SetActive(autoEffect, bShow);
	}

	/// <summary>
	/// Odd seats sit on the left and even seats on the right: for example, index 3 gives 3 &amp; 1
	/// = 1 and so (-269, -332). The sign of x later becomes the side factor in
	/// MoveUpDownNormalCannon, and ResetSkillGun writes this vector back as anchoredPosition.
	/// </summary>
	public void SetNormalCannonOriginPos(int index)
	{
		//ui描点是0.5，真实坐标系下的位置，即appdevelop里看到的位置一致
		if ((index & 1) == 1)
		{
			_normalCannonGunOriginPos = new Vector2(-269f, -332f);
		}
		else
		{
			_normalCannonGunOriginPos = new Vector2(269f, -332f);
		}
	}

	public int index
	{
		get { return _index; }
		set
		{
			// The origin is recomputed before the index is stored; it depends only on the parity
			// of the value.
			SetNormalCannonOriginPos(value);
			_index = value;
		}
	}

	/// <summary>
	/// 风暴帽子状态:等于0状态不按
	/// 等于1状态,被按过一次，还没按的状态
	/// </summary>
	public int RageState { get => m_rageState; set => m_rageState = value; }

	/// <summary>
	/// 1-based cannon skin number, -1 until Set or FreshBatteryInUse assigns it; it builds every
	/// Cannon_N path and selects audio and effects.
	/// </summary>
	[HideInInspector]
	public int gunPiFuIndex
	{
		get { return _gunPiFuIndex; }
		set { _gunPiFuIndex = value; }
	}

	/// <summary>
	/// Must be called before the seat reacts to server updates. OnEnable registers nothing, so
	/// after OnDisable or Clear this has to be called again.
	/// </summary>
	public void InitHandle()
	{
		NetObjMgr.Instance.RegProChanged("BulletValue", FreshGunValue);
		NetObjMgr.Instance.RegProChanged("BatteryInUse", FreshBatteryInUse);
		NetObjMgr.Instance.RegProChanged("BatterySkill", FreshBatterySkill);
	}

	void OnEnable()
	{

	}

	/// <summary>
	/// Stops a pending WaitSkill, unregisters the property handlers and shuts the lucky disk, so a
	/// disabled seat ignores server updates until InitHandle runs again.
	/// </summary>
	private void OnDisable()
	{
		if (waitSkillIE != null)
		{
			StopCoroutine(waitSkillIE);
			waitSkillIE = null;
		}
		NetObjMgr.Instance.UnReg("BulletValue", FreshGunValue);
		NetObjMgr.Instance.UnReg("BatteryInUse", FreshBatteryInUse);
		NetObjMgr.Instance.UnReg("BatterySkill", FreshBatterySkill);
		CloseLuckyDisk();
	}

	/// <summary>
	/// Same unregistration as OnDisable, without stopping coroutines or the lucky disk.
	/// </summary>
	public void Clear()
	{
		NetObjMgr.Instance.UnReg("BulletValue", FreshGunValue);
		NetObjMgr.Instance.UnReg("BatteryInUse", FreshBatteryInUse);
		NetObjMgr.Instance.UnReg("BatterySkill", FreshBatterySkill);
	}

	/// <summary>
	/// 实例化兔子炮出来
	/// </summary>
	/// <param name="type"></param>
	public void InstantiateRobbitCannon(int type, Vector3 targetPos)
	{
		// Reuses a child named SkillCannon_3 when present, otherwise loads and instantiates the
		// prefab. Because the object is then renamed SkillCannon_ + type, the reuse lookup matches
		// only after a call with type 3.
		GameObject skillpaoObj = null;
		var oldSKillPao = transform.Find("SkillCannon_3");
		if (oldSKillPao == null)
		{
			skillpaoObj = Game.Loader.LoadAsset<GameObject>("Assets/DevHere/Prefabs/UI/Cannon/SkillCannon_3.prefab");
			skillpaoObj = Instantiate(skillpaoObj, transform);
		}
		else
		{
			skillpaoObj = oldSKillPao.gameObject;
		}
		skillpaoObj.SetActive(true);
		skillpaoObj.transform.name = "SkillCannon_" + type;
		Utilss.SetActive(skillpaoObj.transform.Find("GoldPool"), false);
		SkeletonGraphic _spine = skillpaoObj.transform.Find("State_1/SpineAni").GetComponent<SkeletonGraphic>();
		_spine.AnimationState.SetAnimation(0, "daiji", true);
		skillpaoObj.transform.position = targetPos;
		// Kept so that RobbitFashe and CloseRobbitShuYe can reach the spine and leaf effect later;
		// DestroyRobbitCannon clears it.
		this.skillpao3 = skillpaoObj.transform;
		Utilss.SetActive(skillpao3.Find("State_1/baopotu_shuyeeffect"), true);

	}

	/// <summary>
	/// 实例化技能Cannon
	/// </summary>
	/// <param name="type"></param>
	private void InstantiateSkillCannon(int type, Vector3 pos)
	{
		// Reuses the current skill cannon when its name matches the requested type, otherwise
		// loads a new one and makes it current. Both paths end by initialising it with the 0-based
		// seat (index - 1) and the gun's present rotation.
		if (skillCannon != null && skillCannon.transform.name.Equals(("SkillCannon_" + type)))
		{
			Utilss.SetActive(skillCannon.transform, true);
			skillCannon.transform.position = gunObj.transform.position;
			//以下特殊处理，瞄准器子弹 大小不一的问题
			if (type == 1)
			{
				if (transform.Find("SkillCannon1Bg"))
				{
					var skillBg = transform.Find("SkillCannon1Bg");
					skillBg.position = gunObj.transform.position;
					Utilss.SetActive(skillBg, true);
					// Passing the background as obj moves only it to the inner position; the
					// normal cannon and the Gun1/Gun2 buttons are not touched.
					MoveUpDownNormalCannon(false, null, skillBg);
				}
				else
				{
					GameObject skillBg = Game.Loader.LoadAsset<GameObject>("SkillCannon1Bg.prefab");
					skillBg = Instantiate(skillBg, transform);
					skillBg.SetActive(true);
					skillBg.transform.position = gunObj.transform.position;
					skillBg.transform.name = "SkillCannon1Bg";
					MoveUpDownNormalCannon(false, null, skillBg.transform);
				}
			}
		}
		else
		{
			GameObject cannon = Game.Loader.LoadAsset<GameObject>("Assets/DevHere/Prefabs/UI/Cannon/SkillCannon_" + type + ".prefab");
			cannon = Instantiate(cannon, transform);
			cannon.SetActive(true);
			cannon.transform.position = gunObj.transform.position;
			cannon.transform.name = ("SkillCannon_" + type);
			skillCannon = cannon.transform.GetComponent<BaseFunctionCannon>();
			_currentSkillCannonType = type;
			if (type == 1)
			{
				GameObject skillBg = Game.Loader.LoadAsset<GameObject>("Assets/DevHere/Prefabs/UI/Cannon/SkillCannon1Bg.prefab");
				skillBg = Instantiate(skillBg, transform);
				skillBg.SetActive(true);
				skillBg.transform.position = gunObj.transform.position;
				skillBg.transform.name = "SkillCannon1Bg";
				MoveUpDownNormalCannon(false, null, skillBg.transform);
			}
		}
		// The cannon is placed at the gun's position above, while pos is passed to Init
		// separately.
		skillCannon.Init(type, this, index - 1, pos, gunObj.transform.localEulerAngles);
	}

	/// <summary>
	/// 销毁兔子炮
	/// </summary>
	public void DestroyRobbitCannon()
	{
		// skillpao3 is cleared at once so that a pending CloseRobbitShuYe or RobbitFashe does
		// nothing. The cannon moves out and then back in (2 s each, about 4 s total), and only
		// then are the GunMgr flags reset and the object deactivated; it is kept for reuse by
		// InstantiateRobbitCannon.
		var skillpao = transform.Find("SkillCannon_3");
		skillpao3 = null;
		if (skillpao != null)
		{
			MoveUpDownNormalCannon(true, () =>
			{
				MoveUpDownNormalCannon(false, () =>
				{
					GunMgr.Get().bCanuseFuncFishSkill = false;
					GunMgr.Get().bIsEquipFuncCannon = false;
					skillpao.gameObject.SetActive(false);
				});
			}, skillpao);
		}
	}

	/// <summary>
	/// 兔子炮打死了鱼，刷新兔子炮上的growNum
	/// </summary>
	/// <param name="gold"></param>
	/// <returns></returns>
	public IEnumerator RobbitNumUpdate(int gold)
	{
		// Only the local player's seat reports the gain to Lua; every seat then waits 0.5 s and
		// removes its rabbit cannon.
		if (index == (NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1))
        {
			GlobalCSharpCallLua.Get().OpenGameFishGain(7, gold);
		}

		yield return new WaitForSeconds(0.5f);
		DestroyRobbitCannon();
	}


	/// <summary>
	/// 兔子攻击
	/// </summary>
	/// <returns></returns>
	public IEnumerator RobbitFashe()
	{
		// Plays the one-shot "fashe" animation, hides the leaf effect and restores it 3 s later
		// through Invoke, and plays the sound three times at 0, 0.7 and 1.4 s. Nothing happens if
		// no rabbit cannon is set.
		if (skillpao3 != null)
		{
			SkeletonGraphic _spine = skillpao3.Find("State_1/SpineAni").GetComponent<SkeletonGraphic>();
			_spine.AnimationState.SetAnimation(0, "fashe", false);
			Utilss.SetActive(skillpao3.Find("State_1/baopotu_shuyeeffect"), false);
			Invoke("CloseRobbitShuYe", 3f);
			GlobalCSharpCallLua.Get().PlayAudio("tuzi03");
			yield return new WaitForSeconds(0.7f);
			GlobalCSharpCallLua.Get().PlayAudio("tuzi03");
			yield return new WaitForSeconds(0.7f);
			GlobalCSharpCallLua.Get().PlayAudio("tuzi03");
		}
	}


	/// <summary>
	/// 关闭兔子树叶
	/// </summary>
	public void CloseRobbitShuYe()
	{
		if (skillpao3 != null)
		{
			Utilss.SetActive(skillpao3.Find("State_1/baopotu_shuyeeffect"), true);
		}
	}

	/// <summary>
	/// 技能炮发炮
	/// </summary>
	/// <param name="type"></param>
	/// <param name="isMine"></param>
	/// <param name="isBackRow"></param>
	/// <param name="angle"></param>
	/// <param name="isOpenOrRefresh"></param>
	/// <param name="isGunLive"></param>
	public void UseSkillCannonSkill(int type, bool isMine, bool isBackRow, float angle = 0, bool isOpenOrRefresh = false, bool isGunLive = true)
	{
		// Only the first call creates the skill cannon and shifts the gun's parent: +2 on y for a
		// seat that PanDuanStatus marks as facing the other row, -2 otherwise. Later calls reuse
		// skillCannon, even after ResetSkillGun has hidden it.
		if (skillCannon == null)
		{
			InstantiateSkillCannon(type, gunObj.transform.position);
			//移动炮
			bool stat = PanDuanStatus();
			float offsetY = stat ? 2 : -2;
			gunObj.transform.parent.position = gunObj.transform.parent.position + new Vector3(0, offsetY, 0);
		}
		// The local player fires along the stored rotateAngel; other seats use the angle passed
		// in, which comes from the server.
		if (isMine)
		{
			skillCannon.StartFire(rotateAngel, isBackRow, isOpenOrRefresh, isGunLive);
		}
		else
		{
			skillCannon.StartFire(angle, isBackRow, isOpenOrRefresh, isGunLive);
		}

	}


	/// <summary>
	/// 技能炮移动
	/// </summary>
	/// <param name="type"></param>
	/// <param name="time"></param>
	/// <param name="startPos"></param>
	/// <param name="targetPos"></param>
	/// <param name="end"></param>
	/// <param name="Mine"></param>
	public void CreateSkillCannonMove(int type, float time, Vector3 startPos, Vector3 targetPos, System.Action end, bool Mine = false)
	{
		// isAuto is read before StopAllAttack, because StopAllAttack calls CloseAuto; the saved
		// value is what the new cannon receives.
		bool bIsAuto = GunMgr.Get().isAuto;
		if (Mine)
		{
			StopAllAttack();
		}

		// Type 3 goes through the rabbit path in EffectMgr, so time and end are not used for it.
		if (type == 3)
		{
			StartCoroutine(EffectMgr.Get().CreateRobbitYan(startPos, targetPos, this, Mine));
		}
		else
		{
			StartCoroutine(DelayCreateSkillCanno(type, time, startPos, targetPos, end, bIsAuto));
		}
	}


	/// <summary>
	/// 创建技能炮移动的过程
	/// </summary>
	/// <param name="type"></param>技能炮类型
	/// <param name="time"></param>移动时间
	/// <param name="startPos"></param>开始移动位置
	/// <param name="targetPos"></param>结束移动位置
	/// <param name="end"></param>系列操作
	/// <param name="isAuto"></param>是否自动射击
	/// <returns></returns>
	public IEnumerator DelayCreateSkillCanno(int type, float time, Vector3 startPos, Vector3 targetPos, System.Action end, bool isAuto)
	{
		// Type 1 waits 2 s before it appears; the other types wait 0.1 s.
		float delayTime = 0.1f;
		if (type == 1)
		{
			delayTime = 2f;
		}
		yield return new WaitForSeconds(delayTime);

		InstantiateSkillCannon(type, startPos);
		// When the move finishes, end runs first, then the cannon starts auto fire along
		// rotateAngel. GetAutoFireState below runs as soon as the move begins, not when it ends.
		skillCannon.DoCannonMove(time, targetPos, () =>
		{
			end();
			skillCannon.DelayAutoFire(rotateAngel, false, true);
		});
		skillCannon.GetAutoFireState(isAuto);
	}


	/// <summary>
	/// 禁用全炮发射
	/// </summary>
	public void StopAllAttack()
	{
		// Turns off the crazy mode and the energy effect, zeroes the lock timer, releases the lock
		// (including the lock outline if FishMgr exists), ends the aim effect and switches off
		// auto fire.
		GunMgr.Get().SetCrazy(false);
		SetBisEnergy(false);
		GlobalCSharpCallLua.Get().SetCrazyCoolDownSuccess();
		GunMgr.Get().SuoDingTimer(0);
		GunMgr.Get().SelfUnLockFish();
		//如果是锁鱼，先关闭锁鱼的红边
		if (FishMgr.Get() != null)
		{
			FishMgr.Get().SetSuoDing(false);
		}
		//关闭瞄准器
		PropMgr.Get().AimCoolDownSuccess();
		//关闭自动发射
		GunMgr.Get().CloseAuto();
	}

	/// <summary>
	/// 开启或者关闭正常炮的位置（出去或者进来）
	/// </summary>
	/// <param name="goOut"></param>
	/// <param name="end"></param>
	/// <param name="obj"></param>
	public void MoveUpDownNormalCannon(bool goOut, System.Action end, Transform obj = null)
	{
		// index must have been assigned first so that the origin x is ±269. side is then +1 for
		// right seats and -1 for left seats; a zero x would make this 0/0.
		bool stat = PanDuanStatus();
		float side = _normalCannonGunOriginPos.x / System.Math.Abs(_normalCannonGunOriginPos.x);
		Vector3 targetPosi;
		// Targets are world positions: posIndex 1 or 2 go to x = side × 2.7 and y -6.2 (out) or
		// -3.4 (in), posIndex 3 to x 2.7, and any other to x -2.7, both with y ±6.2/3.4 mirrored
		// upward.
		if (posIndex == 1 || posIndex == 2)
		{
			targetPosi = new Vector3(side * 2.7f, goOut ? -6.2f : -3.4f);
		}
		else if (posIndex == 3)
		{
			targetPosi = new Vector3(2.7f, goOut ? 6.2f : 3.4f);
		}
		else
		{
			targetPosi = new Vector3(-2.7f, goOut ? 6.2f : 3.4f);
		}
		bool dir = goOut ? stat : (!stat);
		float value = dir ? 2 : -2;
		// With no obj given, the normal cannon (the gun's parent) moves. For the local seat going
		// out, the PaoBei panel is closed through Lua, and Gun1/Gun2 slide their buttons too: for
		// side -1, increase goes to x -1.63 and decrease to -3.64; for side +1, increase goes to
		// 3.8 and decrease to 1.55.
		if (obj == null)
		{
			//打开兔子炮界面的时候，关闭界面
			if (index == (NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1) && goOut)
			{
				JsonObject data = new JsonObject();
				data["uiName"] = "PanelGame_PaoBeiClose";
				data["parm1"] = "PanelGame";
				GlobalCSharpCallLua.Get().CLOpenUIAsyncOfS(data.ToString());
			}
			obj = gunObj.transform.parent;
			Vector3 increase = new Vector3(side > 0 ? side * 3.8f : side * 1.63f, goOut ? -5.4f : -3.4f);
			Vector3 decrease = new Vector3(side > 0 ? side * 1.55f : side * 3.64f, goOut ? -5.4f : -3.4f);
			if (gameObject.name.Equals("Gun1") || gameObject.name.Equals("Gun2"))
			{

				objIncrease.transform.DOMove(increase, 2f);
				objDecrease.transform.DOMove(decrease, 2f);
			}
		}

		// end is called after the 2 s tween completes, which lets DestroyRobbitCannon chain an out
		// move and an in move.
		obj.DOMove(targetPosi, 2f).OnComplete(() =>
		{
			if (end != null)
				end();
		});
	}


	/// <summary>
	/// 技能按钮在游戏中的 UI 界面显示
	/// </summary>
	public void ResetSkillGun()
	{
		// Hides the skill cannon but keeps the skillCannon reference, so UseSkillCannonSkill will
		// not create or shift it again. The anchored origin is restored only once it has been set.
		if (skillCannon != null)
		{
			Utilss.SetActive(skillCannon, false);
		}
		if (_normalCannonGunOriginPos != Vector2.zero)
		{
			gunObj.transform.parent.GetComponent<RectTransform>().anchoredPosition = _normalCannonGunOriginPos;
		}
		if (gameObject.name.Equals("Gun1") || gameObject.name.Equals("Gun2"))
		{
			// The button layout depends on the side: left seats put increase at x -162.2 and
			// decrease at -363.2; right seats put decrease at 155.6 and increase at 379.
			if (_normalCannonGunOriginPos.x < 0)
			{
				if (objIncrease != null && objDecrease != null)
				{
					objIncrease.transform.localPosition = new Vector2(-162.2f, -333);
					objDecrease.transform.localPosition = new Vector2(-363.2f, -333);
				}
			}
			else
			{
				if (objIncrease != null && objDecrease != null)
				{
					objDecrease.transform.localPosition = new Vector2(155.6f, -333);
					objIncrease.transform.localPosition = new Vector2(379.0f, -333);

				}
			}
		}

		var skillBg = transform.Find("SkillCannon1Bg");
		if (skillBg)
		{
			Utilss.SetActive(skillBg, false);
		}
	}


	/// <summary>
	/// 加载真正炮管
	/// </summary>
	/// <param name="pifu"></param>
	public void InstantiateCannon(int pifu)
	{
		// Scans GunObj for Cannon_ children and returns as soon as one already has the requested
		// skin, so nothing is reloaded; non-matching ones found before that are destroyed. Destroy
		// is deferred to the end of the frame, so childCount stays the same during the loop.
		for (int i = 0; i < gunObj.transform.childCount; i++)
		{
			if (gunObj.transform.GetChild(i).name.StartsWith("Cannon_"))
			{
				if (gunObj.transform.GetChild(i).name == ("Cannon_" + pifu))
				{
					return;
				}
				else
				{
					GameObject.Destroy(gunObj.transform.GetChild(i).gameObject);
				}
			}
		}
		GameObject cannon = Game.Loader.LoadAsset<GameObject>("Assets/DevHere/Prefabs/UI/Cannon/Cannon_" + pifu + ".prefab");
		curCannonObj = Instantiate(cannon, gunObj.transform);
		curCannonObj.name = "Cannon_" + pifu;
	}

	//首次上锁则为进入游戏
	public void Set(int _uid, NetObject _obj)
	{
		// A null object empties the seat: it clears user info and the lock, turns off the lock
		// outline and hides the seat. Otherwise it binds the object, resets the aim, shows the
		// value, swaps in the skin's cannon and finishes setup one frame later in WaitFrame.
		uid = _uid;
		if (_obj == null) // 炮台变成空
		{
			if (gunUserInfo != null)
			{
				gunUserInfo.Clear();
				gunUserInfo = null;
			}
			lockFish = null;
			FishMgr.Get().SetSuoDing(false);
			gameObject.SetActive(false);
		}
		else
		{
			gameObject.SetActive(true);
			uidObj = _obj;
			rotateAngel = 0;
			curGunValue = getGunValue(uidObj);
			textGunValue.text = curGunValue.ToString();
			int piFuIndex = 0;
			SkinIndexMgr.Get().GunIndexBySkinId.TryGetValue(uidObj.GetInt("BatteryInUse"), out piFuIndex);
			gunPiFuIndex = piFuIndex + 1;
			InstantiateCannon(gunPiFuIndex);
			StartCoroutine(WaitFrame());
		}
	}

	//根据炮台返回值
	private int getGunValue(NetObject InUIDObj)
	{
		// Reads BulletValue from the bound uidObj.
		return uidObj.GetInt("BulletValue");
	}

	/// <summary>
	/// Runs at the end of the frame so the cannon instantiated in Set exists before SetState looks
	/// it up. Old listeners are removed first so that repeated Set calls do not stack handlers on
	/// the same buttons.
	/// </summary>
	IEnumerator WaitFrame()
	{
		yield return new WaitForEndOfFrame();
		if (btnIncrease)
		{
			btnIncrease.onClick.RemoveAllListeners();
			btnDecrease.onClick.RemoveAllListeners();
		}
		FreshGunValue(null, null);
		gunObj.transform.localEulerAngles = new Vector3(0, 0, 0);
		kuangbaoVFX.GetComponent<ParticleSystem>().Stop();
		kuangbaoVFX.gameObject.SetActive(false);
		// Only the local seat shows its buttons: increase opens the PaoBei panel and decrease
		// toggles auto fire unless the desk Type is 16. The skill button is hidden unless
		// BatterySkill is true. Other seats hide all three.
		if (index == NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1)
		{
			if (!(bool)NetObjMgr.Instance.GetMainRole().GetValue("BatterySkill"))
			{
				skillAnNiu.SetActive(false);
			}

			if (gameObject.name.Equals("Gun1") || gameObject.name.Equals("Gun2"))
			{
				//增加按钮显示
				if (objIncrease != null)
				{
					objIncrease.gameObject.SetActive(true);
					//加减炮持/加减炮协添加加减按钮数值变化
					btnIncrease.onClick.AddListener(() =>
					{
						OnGunValueChangeClick(1);
					});
				}

				//增加自动按钮显示
				if (objDecrease != null)
				{
					var desk = NetObjMgr.Instance.GetDesk();
					int type = desk.GetInt("Type");
					if (type != 16)
					{
						objDecrease.gameObject.SetActive(true);
						//加减炮持/加减炮协添加加减按钮数值变化
						btnDecrease.onClick.AddListener(() =>
						{
							GunMgr.Get().OnAutoValueChange();
						});
					}
				}
			}

		}
		else
		{
			skillAnNiu.SetActive(false);
			if (gameObject.name.Equals("Gun1") || gameObject.name.Equals("Gun2"))
			{
				if (objIncrease != null)
				{
					objIncrease.gameObject.SetActive(false);
				}
				if (objDecrease != null)
				{
					objDecrease.gameObject.SetActive(false);
				}
			}
		}

	}


	/// <summary>
	/// 如果是自己则显示指引标志
	/// </summary>
	public void PositionZhiYin()
	{
		// Only the local seat shows the guide.
		if (index == NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1)
		{
			Utilss.SetActive(GunMgr.Get().theWay, true);
			GunMgr.Get().theWay.transform.Find("TheWay2/bg").gameObject.SetActive(true);
			StartCoroutine(WaitShowZhiYin(index));
		}
	}

	/// <summary>
	/// 显示指引标志，多少秒自动关闭
	/// </summary>
	/// <param name="index"></param>
	/// <returns></returns>
	IEnumerator WaitShowZhiYin(int index)
	{
		// After 1 s the background hides and one arrow is chosen by seat parity (1 or 3 get
		// guide1, 2 or 4 get guide2). The 10 s auto-close is restarted, so repeated calls extend
		// it rather than stacking.
		yield return new WaitForSeconds(1);
		GunMgr.Get().theWay.transform.Find("TheWay2/bg").gameObject.SetActive(false);
		if (index == 1 || index == 3)
		{
			GunMgr.Get().theWay.transform.Find("TheWay2/guide1").gameObject.SetActive(true);
			GunMgr.Get().theWay.transform.Find("TheWay2/guide2").gameObject.SetActive(false);
		}
		else
		{
			GunMgr.Get().theWay.transform.Find("TheWay2/guide1").gameObject.SetActive(false);
			GunMgr.Get().theWay.transform.Find("TheWay2/guide2").gameObject.SetActive(true);
		}
		if (IsInvoking("CancelZhiYin"))
		{
			CancelInvoke("CancelZhiYin");
		}
		Invoke("CancelZhiYin", 10);
	}

	public void CancelZhiYin()
	{
		Utilss.SetActive(GunMgr.Get().theWay, false);
		GunMgr.Get().theWay.transform.Find("TheWay2/guide1").gameObject.SetActive(false);
		GunMgr.Get().theWay.transform.Find("TheWay2/guide2").gameObject.SetActive(false);
	}

	////内紧输出值刷新
	public void FreshGunValue(NetObject player, string cb)
	{
		// Stops when no object is bound, the value or skin is still -1, or there is no desk. In
		// MGRoom and MonRoom the label is capped by the desk's MaxBV: with MaxBV 500 and a value
		// of 1000 it shows 500, while curGunValue stays 1000.
		if (uidObj == null)
		{
			return;
		}
		curGunValue = getGunValue(uidObj);
		if (curGunValue == -1)
		{
			return;
		}
		if (gunPiFuIndex == -1)
		{
			return;
		}

		NetObject desk = NetObjMgr.Instance.GetDesk();
		if (desk == null)
		{
			return;
		}

		int type = desk.GetInt("Type");
		if (type == (int)RoomType.MGRoom || type == (int)RoomType.MonRoom)
		{
			textGunValue.text = System.Math.Min(desk.GetInt("MaxBV"), curGunValue).ToString();
		}
		else
		{
			textGunValue.text = curGunValue.ToString();
		}
		SetState(gunPiFuIndex);
	}

	private void SetState(int index)
	{
		// The path is built from gunPiFuIndex, so the cannon for the current skin must already be
		// instantiated. The completion hook and the looping idle animation are set again each
		// time.
		state = transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1").gameObject;
		m_spineAni = state.transform.Find("SpineAni").GetComponent<SkeletonGraphic>();
		m_spineAni.AnimationState.SetCompleteEvent(NormalSpineCom);
		m_spineAni.AnimationState.SetAnimation(0, "idle", true);
	}

	public void NormalSpineCom(TrackEntry trackEntry)
	{
		// Returns the cannon to looping idle after the one-shot attack that SetFireState plays.
		if (trackEntry.ToString() == "attack")
		{
			m_spineAni.AnimationState.SetAnimation(0, "idle", true);
		}

	}

	public void OnClickGunMall() //点击我要发财进入商城
	{
		// Ignored at desk Type 16 and for other players' seats. Btn is turned off and on again so
		// it re-activates, and the 2 s hide timer restarts on every click.
		var desk = NetObjMgr.Instance.GetDesk();
		int type = desk.GetInt("Type");
		if (type == 16)
		{
			return;
		}
		if (index == NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1)
		{
			if (Btn.activeInHierarchy)
			{
				Btn.SetActive(false);
			}
			Btn.SetActive(true);

			if (IsInvoking("HideBtn"))
			{
				CancelInvoke("HideBtn");
			}

			Invoke("HideBtn", 2f);
		}
	}

	private void HideBtn()
	{
		Btn.SetActive(false);
	}

	/// <summary>
	/// Each menu button hides the popup Btn after or before passing its action to Lua.
	/// </summary>
	public void OnChatBtnClick()
	{
		Btn.gameObject.SetActive(false);
		GlobalCSharpCallLua.Get().ClickChatBtn();
	}

	public void OnPackBtnClick()
	{
		GlobalCSharpCallLua.Get().OpenUI("BackPackPanel");
		Btn.gameObject.SetActive(false);
	}

	/// <summary>
	/// The UI request goes to Lua as a JSON string holding the panel name and parm1.
	/// </summary>
	public void OnBatteryBtnClick()
	{
		JsonObject data = new JsonObject();
		data["uiName"] = "BatteryViewPanel";
		data["parm1"] = 1;
		GlobalCSharpCallLua.Get().CLOpenUIAsyncOfS(data.ToString());
		Btn.gameObject.SetActive(false);
	}

	public void PanelGunInit()
	{
	}

	public void PanelGunReset(int index)
	{
		//重置
		SetState(index);
	}

	///技能时间赋值刷新-自己使用
	public void FreshBatterySkill(NetObject player, string cb)
	{
		// Only the local seat reacts. A pending wait is restarted, so several changes within 2 s
		// lead to one WaitSkill.
		if (index == NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1)
		{
			if (waitSkillIE != null)
			{
				StopCoroutine(waitSkillIE);
				waitSkillIE = null;
			}
			waitSkillIE = StartCoroutine(WaitSkill(player, cb));
		}
	}

	/// <summary>
	/// After 2 s the update is acted on only if it was for this seat's bound object and
	/// BatterySkill is still true. Firing is then blocked, the lock is dropped, a 1 s countdown
	/// starts and the skill fires after 4 s.
	/// </summary>
	IEnumerator WaitSkill(NetObject player, string cb)
	{
		yield return new WaitForSeconds(2f);
		if (uidObj == null)
		{
			yield break;
		}
		if (player != uidObj)
		{
			yield break;
		}
		if (index == NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1 && (bool)NetObjMgr.Instance.GetMainRole().GetValue("BatterySkill"))
		{
			skillAnNiu.SetActive(true);
			SurTime.gameObject.SetActive(true);
			GlobalCSharpCallLua.Get().PlayAudio("daojishi");
			InvokeRepeating("SurTimeCoolDomn", 0, 1);
			GunMgr.Get().bUseSkill = true;
			Debug.LogWarning("WaitSkill,Now using skill");
			GunMgr.Get().bCanFire = false;
			FishMgr.Get().NoSuoDing();
			if (IsInvoking("PlaySkillCooldown"))
			{
				CancelInvoke("PlaySkillCooldown");
			}
			Invoke("PlaySkillCooldown", 4f);
		}

	}

	/// <summary>
	/// With surtime 3, the ticks at 0, 1, 2 and 3 s show 3, 2, 1 and 0; the clamp makes any later
	/// tick show 0 until PlaySkillCooldown resets it. Each tick pulses the text scale from 0.013
	/// back to 0.010 over 0.5 s each.
	/// </summary>
	public void SurTimeCoolDomn()
	{
		if (surtime <= 0)
		{
			surtime = 0;
		}
		SurTime.text = surtime.ToString();
		surtime--;
		SurTime.transform.DOScale(new Vector3(0.013f, 0.013f, 0.013f), 0.5f).OnComplete(() =>
		{
			SurTime.transform.DOScale(new Vector3(0.010f, 0.010f, 0.010f), 0.5f);
		});
	}

	/// <summary>
	/// Resets surtime to 3 and hides the countdown before GunMgr.UseSkill fires at the current
	/// rotateAngel.
	/// </summary>
	public void PlaySkillCooldown()
	{
		GunMgr.Get().bRatateBySkill = true;
		SurTime.gameObject.SetActive(false);
		surtime = 3;
		skillAnNiu.SetActive(false);
		GlobalCSharpCallLua.Get().StopAudio("daojishi");
		CancelInvoke("SurTimeCoolDomn");
		GunMgr.Get().UseSkill(rotateAngel);
	}

	/// <summary>
	/// The same reset as PlaySkillCooldown, but the skill is not fired.
	/// </summary>
	public void CancelPlaySkillCooldown()
	{
		GlobalCSharpCallLua.Get().StopAudio("daojishi");
		CancelInvoke("PlaySkillCooldown");
		skillAnNiu.SetActive(false);
		CancelInvoke("SurTimeCoolDomn");
		SurTime.gameObject.SetActive(false);
		surtime = 3;
	}

	/// <summary>
	/// For the local seat the scene shakes and seats 3 and 4 are treated as 1 and 2, so tIndex &gt;
	/// 2 only for other players' seats 3 and 4. Each effect is restarted by toggling its object off
	/// and on before Play, and CloseVFX hides it after 4.5 s.
	/// </summary>
	public void PlaySkillVFX()
	{
		int tIndex = index;
		if (index == NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1)
		{
			GlobalCSharpCallLua.Get().ShakeScene("big");
			if (index == 3) {
				tIndex = 1;
			}
			if (index == 4)
			{
				tIndex = 2;
			}
		}

		// Skin 1 picks its effect by bullet value: under 100 uses State_1, under 1000 State_2,
		// otherwise State_3; a value of 250 uses State_2.
		if (gunPiFuIndex == 1)
		{
			GlobalCSharpCallLua.Get().PlayAudio("skill_1");
			ParticleSystem effectVFX = null;
			if (curGunValue < 100)
			{
				effectVFX = transform.Find("Gun/GunObj/Cannon_1/State_1/VFX_cannon_jiNeng").GetComponent<ParticleSystem>();
			}
			else if (curGunValue < 1000)
			{
				effectVFX = transform.Find("Gun/GunObj/Cannon_1/State_2/VFX_cannon_jiNeng").GetComponent<ParticleSystem>();
			}
			else
			{
				effectVFX = transform.Find("Gun/GunObj/Cannon_1/State_3/VFX_cannon_jiNeng").GetComponent<ParticleSystem>();
			}
			effectVFX.gameObject.SetActive(false);
			effectVFX.gameObject.SetActive(true);
			effectVFX.Play();
		}
		else
		{
			GlobalCSharpCallLua.Get().PlayAudio("skill_" + gunPiFuIndex);
			ParticleSystem effectVFX = transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1/VFX_cannon_jiNeng").GetComponent<ParticleSystem>();
			effectVFX.gameObject.SetActive(false);
			effectVFX.gameObject.SetActive(true);
			effectVFX.Play();
			// Skins 4 and 7 grow to scale 333 and rise 1500 local units in 0.8 s, then start the
			// Boom effect where the rise ended.
			if (gunPiFuIndex == 4 || gunPiFuIndex == 7)
			{
				effectVFX.transform.localPosition = new Vector3(0, 0, 0);
				effectVFX.transform.localScale = new Vector3(1, 1, 1);
				effectVFX.transform.DOScale(new Vector3(333, 333, 333), 0.8f);
				effectVFX.transform.DOLocalMoveY(1500, 0.8f, false).SetEase(Ease.InQuart).OnComplete(() =>
				{
					effectVFX.Stop();
					ParticleSystem boomVfx= transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1/VFX_cannon_jiNeng_Boom").GetComponent<ParticleSystem>();
					boomVfx.transform.localPosition = effectVFX.transform.localPosition;
					boomVfx.gameObject.SetActive(false);
					boomVfx.gameObject.SetActive(true);
					boomVfx.Play();
				});
			}
			// Skins 2 and 6 send the main effect up and two side effects 800 units apart; skin 2
			// starts higher with a shorter rise for tIndex > 2 (332 to 4200 instead of 278 to
			// 5000), while skin 6 only swaps which side effect goes left.
			if (gunPiFuIndex == 2)
			{
				if (tIndex > 2)
				{
					effectVFX.transform.localPosition = new Vector3(effectVFX.transform.localPosition.x, 332, effectVFX.transform.localPosition.z);
					effectVFX.transform.DOLocalMoveY(4200, 2f);
					ParticleSystem effectVFX1 = transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1/VFX_cannon_jiNeng1").GetComponent<ParticleSystem>();
					PlaySkillVFX2(effectVFX1, effectVFX.transform.localPosition.x, 332, 4200, true);
					ParticleSystem effectVFX3 = transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1/VFX_cannon_jiNeng3").GetComponent<ParticleSystem>();
					PlaySkillVFX2(effectVFX3, effectVFX.transform.localPosition.x, 332, 4200, false);
				}
				else
				{
					effectVFX.transform.localPosition = new Vector3(effectVFX.transform.localPosition.x, 278, effectVFX.transform.localPosition.z);
					effectVFX.transform.DOLocalMoveY(5000, 2f);

					ParticleSystem effectVFX1 = transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1/VFX_cannon_jiNeng1").GetComponent<ParticleSystem>();
					PlaySkillVFX2(effectVFX1, effectVFX.transform.localPosition.x, 278, 5000, true);
					ParticleSystem effectVFX3 = transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1/VFX_cannon_jiNeng3").GetComponent<ParticleSystem>();
					PlaySkillVFX2(effectVFX3, effectVFX.transform.localPosition.x, 278, 5000, false);
				}
			}
			if (gunPiFuIndex == 6)
			{
				if (tIndex > 2)
				{
					effectVFX.transform.localPosition = new Vector3(effectVFX.transform.localPosition.x, -300, effectVFX.transform.localPosition.z);
					effectVFX.transform.DOLocalMoveY(3700, 3f);
					ParticleSystem effectVFX1 = transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1/VFX_cannon_jiNeng1").GetComponent<ParticleSystem>();
					PlaySkillVFX2(effectVFX1, effectVFX.transform.localPosition.x, -300, 3700, false);
					ParticleSystem effectVFX3 = transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1/VFX_cannon_jiNeng3").GetComponent<ParticleSystem>();
					PlaySkillVFX2(effectVFX3, effectVFX.transform.localPosition.x, -300, 3700, true);
				}
				else
				{
					effectVFX.transform.localPosition = new Vector3(effectVFX.transform.localPosition.x, -300, effectVFX.transform.localPosition.z);
					effectVFX.transform.DOLocalMoveY(3700, 3f);

					ParticleSystem effectVFX1 = transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1/VFX_cannon_jiNeng1").GetComponent<ParticleSystem>();
					PlaySkillVFX2(effectVFX1, effectVFX.transform.localPosition.x, -300, 3700, true);
					ParticleSystem effectVFX3 = transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1/VFX_cannon_jiNeng3").GetComponent<ParticleSystem>();
					PlaySkillVFX2(effectVFX3, effectVFX.transform.localPosition.x, -300, 3700, false);
				}
			}
		}
		StartCoroutine(CloseVFX(gunPiFuIndex));
	}


	/// <summary>
	/// Takes the skin index from when the effect started, so it hides the effects under that skin's
	/// Cannon path.
	/// </summary>
	IEnumerator CloseVFX(int gunPiFuIndex)
	{
		yield return new WaitForSeconds(4.5f);
		if (gunPiFuIndex == 2 || gunPiFuIndex == 6)
		{
			ParticleSystem effectVFX1 = transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1/VFX_cannon_jiNeng1").GetComponent<ParticleSystem>();
			effectVFX1.gameObject.SetActive(false);
			ParticleSystem effectVFX2 = transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1/VFX_cannon_jiNeng").GetComponent<ParticleSystem>();
			effectVFX2.gameObject.SetActive(false);
			ParticleSystem effectVFX3 = transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1/VFX_cannon_jiNeng3").GetComponent<ParticleSystem>();
			effectVFX3.gameObject.SetActive(false);
		}
		else if (gunPiFuIndex == 4 || gunPiFuIndex == 7)
		{
			ParticleSystem effectVFX1 = transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1/VFX_cannon_jiNeng_Boom").GetComponent<ParticleSystem>();
			effectVFX1.gameObject.SetActive(false);
			ParticleSystem effectVFX2 = transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1/VFX_cannon_jiNeng").GetComponent<ParticleSystem>();
			effectVFX2.gameObject.SetActive(false);

		}
		else
		{
			ParticleSystem effectVFX2 = transform.Find("Gun/GunObj/Cannon_" + gunPiFuIndex + "/State_1/VFX_cannon_jiNeng").GetComponent<ParticleSystem>();
			effectVFX2.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Restarts the effect at (posX, posY) and tweens it over 2 s to height y while shifting 800
	/// units left or right.
	/// </summary>
	public void PlaySkillVFX2(ParticleSystem vfx, float posX, float posY, float y, bool left)
	{
		vfx.gameObject.SetActive(false);
		vfx.gameObject.SetActive(true);
		vfx.Play();
		vfx.transform.localPosition = new Vector3(posX, posY, vfx.transform.localPosition.z);
		if (left)
		{
			vfx.transform.DOLocalMove(new Vector3(vfx.transform.localPosition.x - 800, y, vfx.transform.localPosition.z), 2f);
		}
		else
		{
			vfx.transform.DOLocalMove(new Vector3(vfx.transform.localPosition.x + 800, y, vfx.transform.localPosition.z), 2f);
		}

	}

	/// <summary>
	/// Swaps the cannon at once; the value and Spine state are reset one frame later. The coroutine
	/// is skipped while the seat is inactive, because Unity cannot start coroutines on an inactive
	/// object.
	/// </summary>
	public void FreshBatteryInUse(NetObject player, string cb)
	{
		if (uidObj == null)
		{
			return;
		}
		// As in Set, an unknown skin id leaves 0, so skin 1 is used.
		int piFuIndex = 0;
		SkinIndexMgr.Get().GunIndexBySkinId.TryGetValue(uidObj.GetInt("BatteryInUse"), out piFuIndex);
		gunPiFuIndex = piFuIndex + 1;
		if (gunPiFuIndex < 0)
		{
			return;
		}
		InstantiateCannon(gunPiFuIndex);
		if (!gameObject.activeSelf)
		{
			return;
		}
		StartCoroutine(WaitFrame2());
	}

	/// <summary>
	/// Waits until the new cannon is in the hierarchy so that SetState can find its SpineAni.
	/// </summary>
	private IEnumerator WaitFrame2()
	{
		yield return new WaitForEndOfFrame();

		curGunValue = getGunValue(uidObj);
		PanelGunReset(gunPiFuIndex);
	}

	/// <summary>
	/// Opens the PaoBei panel through Lua whatever the value passed.
	/// </summary>
	public void OnGunValueChangeClick(int value)
	{
		JsonObject data = new JsonObject();
		data["uiName"] = "PanelGame_PaoBei";
		data["parm1"] = "PanelGame";
		GlobalCSharpCallLua.Get().CLOpenUIAsyncOfS(data.ToString());
	}


	/// <summary>
	/// 计算子弹转动
	/// </summary>
	/// <param name="eventData"></param>
	/// <returns></returns>
	public float CaculateGunDirection(PointerEventData eventData)
	{
		// Uses the pointer position, or in auto fire the barrel's own fire point, so that auto
		// fire keeps the current direction.
		Vector3 screenPosition; //鼠标当前点坐标
		var UIRootCamera = CanvasGSRoot.Get().UICamera;
		if (eventData != null)
		{
			screenPosition = eventData.position;
		}
		else //自动情况下没有eventData
		{
			screenPosition = (Vector2)UIRootCamera.WorldToScreenPoint(firePosition.transform.position);
		}
		Vector3 objPosition = UIRootCamera.WorldToScreenPoint(curCannonObj.transform.position);  //炮台屏幕位置
		Vector3 directionoa = new Vector3((screenPosition.x - objPosition.x), screenPosition.y - objPosition.y, 0f);   //炮台到鼠标
		// Vector3.Angle is unsigned (0–180), so the branches below choose the sign. For a
		// non-rotated seat, a target straight above gives 90, then -(90 - 90) = 0; up and right
		// gives 135, then -45. A target below gives angle + 90. Seats on the opposite row simply
		// subtract 90.
		float angle = Vector3.Angle(Vector3.left, directionoa);  //计算角度
		if (PanDuanStatus())
		{
			angle = angle - 90;
		}
		else if (screenPosition.y > objPosition.y)
		{
			angle = -(angle - 90);
		}
		else
		{
			angle = angle + 90;
		}
		gunObj.transform.localEulerAngles = new Vector3(0, 0, angle);

		// Type-1 skill cannons keep their own rotation; other skill cannons follow the normal gun.
		if (skillCannon != null && skillCannon.type != 1)
		{
			skillCannon.SetCannonObjAngle(new Vector3(0, 0, angle));
		}
		// Stored for DoFire, skill cannons, UseSkill and the lock line.
		rotateAngel = angle;
		return angle;
	}

	/// <summary>
	/// True when a seat is in the row opposite the local player. A local seat 1 or 2 sees seats 3
	/// and 4 this way, and a local seat 3 or 4 sees seats 1 and 2: local 4 with index 2 gives true,
	/// local 4 with index 3 gives false.
	/// </summary>
	public bool PanDuanStatus()
	{
		bool stat = false;
		//自己的位置索引
		int mainPos = NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1;
		if (index == mainPos)
		{
			//从自己的角度来看，以自己为锚点，比如第一个，那第三个就是转180度
			stat = false;
		}
		else
		{
			//如果自己的位置是1/2
			if (mainPos <= 2)
			{
				//其他炮台位置索引是3/4的转180度
				if (index >= 3)
				{
					stat = true;
				}
			}
			else
			{
				//如果自己的位置索引大于2，那位置索引是1/2的转180度
				if (index <= 2)
				{
					stat = true;
				}
			}
		}

		return stat;
	}

	public void DoFire(int seatId, float angle, bool backRow, bool isMySelf, int bulletid = -1)
	{
		float ruleAngle = angle;
		// The muzzle flash of a seat on the opposite row is turned 180 degrees; the bullet angles
		// are not changed here.
		if (PanDuanStatus())
		{
			ruleAngle = ruleAngle + 180;
		}
		ShootFireMgr.Get().SpawnShootFire(firePosition.transform.position, ruleAngle);
		SetFireState();
		string audio = "fapao";
		if (gunPiFuIndex == 4 || gunPiFuIndex == 5 || gunPiFuIndex == 7 || gunPiFuIndex == 16)
		{
			audio = "fire" + gunPiFuIndex;
		}
		GlobalCSharpCallLua.Get().PlayAudio(audio);
		//创建子弹

		//风暴状态下每次射击出的子弹数等于风暴状态值
		if (m_rageState > 0)
		{
			for (int i = 0; i < m_rageState; i++)
			{
				float _angle = (angle + ((2 * i) - m_rageState + 1) * 5f);
				BulletMgr.Get().LaunchBullet(seatId, _angle, backRow, lockFish, isMySelf, gunPiFuIndex, uidObj, bulletid, m_rageState);
			}

		}
		else
		{
			BulletMgr.Get().LaunchBullet(seatId, angle, backRow, lockFish, isMySelf, gunPiFuIndex, uidObj, bulletid, m_rageState);
		}

		// The coin change depends on the isSelf field, not on the isMySelf argument, and is
		// curGunValue times the number of bullets: 100 × 3 = 300 in rage state 3.
		if (isSelf)
		{
			if (m_rageState > 0)
			{
				gunUserInfo.ChangeCoin(curGunValue * m_rageState);
			}
			else
			{
				gunUserInfo.ChangeCoin(curGunValue);
			}
		}
	}

    /// <summary>
    /// gunValueAdjust is an ascending "_"-separated list read from the largest value down; the
    /// first one whose value times the rage multiplier is below gold is taken. For "10_50_100" with
    /// gold 120 and rage 2, 200 fails and 100 &lt; 120 passes, so the value is 50. If nothing fits,
    /// it returns false and leaves the value unchanged, and a non-numeric entry makes int.Parse
    /// throw.
    /// </summary>
    public bool ChangeCurGunValue(int gold, string gunValueAdjust)
	{
		bool bIsGetValue = false;
		int iRage = 1;
		if (m_rageState > 0)
			iRage *= m_rageState;
		string[] valeuTable = gunValueAdjust.Split('_');
		for (int i = valeuTable.Length - 1; i >= 0; i--)//描述是从小到大，这样方便循环可以直接break
		{
			int _gunValue = int.Parse(valeuTable[i]);
			if (_gunValue * iRage < gold)
			{
				curGunValue = _gunValue;
				textGunValue.text = curGunValue.ToString();
				bIsGetValue = true;
				break;
			}
		}
		return bIsGetValue;
	}

	/// <summary>
	/// Sets the value and label directly, with no desk cap.
	/// </summary>
	public void ChangeCurGunValueHuolong(int gunvalue)
	{
		curGunValue = gunvalue;
		textGunValue.text = gunvalue.ToString();
	}

	/// <summary>
	/// Does nothing until SetState has set state. Skins 1, 7, 10, 11 and 12 return before the 0.2 s
	/// StopfapaoVFX call is scheduled.
	/// </summary>
	public void SetFireState()
	{
		if (state == null)
		{
			return;
		}
		m_spineAni.AnimationState.SetAnimation(0, "attack", false);
		if (gunPiFuIndex == 1)
		{
			return;
		}

		if (gunPiFuIndex == 7)
		{
			return;
		}

		if (gunPiFuIndex == 10)
		{
			return;
		}

		if (gunPiFuIndex == 11)
		{
			return;
		}

		if (gunPiFuIndex == 12)
		{
			return;
		}
		Invoke("StopfapaoVFX", 0.2f);
	}

	private void StopfapaoVFX()
	{
	}

	/// <summary>
	/// Shows and plays the KuangBao particles when true; stops and hides them when false.
	/// </summary>
	public void SetBisEnergy(bool b)
	{
		bIsEnergy = b;
		if (b)
		{
			kuangbaoVFX.gameObject.SetActive(true);
			kuangbaoVFX.Play();
		}
		else
		{
			kuangbaoVFX.Stop();
			kuangbaoVFX.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// An active skill always drops the lock. Otherwise the lock is kept only while the fish is
	/// alive, not dying, on screen and active; on the local seat bIsLocking must also still be set.
	/// </summary>
	public void SetLock()
	{
		if (NetObjMgr.Instance.GetMainRole() == null)
		{
			return;
		}
		if (GunMgr.Get().bUseSkill)
		{
			UnLockFish();
			return;
		}
		if (index == NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1)
		{
			if (lockFish != null && !lockFish.isDead && !lockFish.isOutScreen && !lockFish.isDying && lockFish.gameObject.activeSelf)
			{
				if (bIsLocking)
				{
					OnLockFish();
				}
				else
				{
					UnLockFish();
				}

			}
			else
			{
				UnLockFish();
			}
		}
		else
		{
			if (lockFish != null && !lockFish.isDead && !lockFish.isOutScreen && !lockFish.isDying && lockFish.gameObject.activeSelf)
			{
				OnLockFish();
			}
			else
			{
				UnLockFish();
			}
		}
	}
	/// <summary>
	/// Aims at the fish immediately instead of waiting for the next Update.
	/// </summary>
	public void LockFish(FishBehaviour fish)
	{
		bIsLocking = true;
		lockFish = fish;
		OnLockFish();
	}
	/// <summary>
	/// Aims once without setting a lock or drawing a line; eventData is reused with no EventSystem.
	/// </summary>
	public void FollowFish(FishBehaviour fish)
	{
		if (eventData == null)
		{
			eventData = new PointerEventData(null);
		}
		var upos = fish.transform.position;
		// For this particular fish name, the aim point is the parent of suodingObj instead of the
		// fish's own position.
		if (fish.fishName == "雷龙")
		{
			upos = fish.suodingObj.transform.parent.transform.position;
		}
		eventData.position = CanvasGSRoot.Get().UICamera.WorldToScreenPoint(upos);
		CaculateGunDirection(eventData);
	}
	public void OnLockFish()
	{
		if (NetObjMgr.Instance.GetMainRole() == null)
		{
			return;
		}
		if (!bIsLocking || lockFish == null)
		{
			return;
		}
		if (eventData == null)
		{
			eventData = new PointerEventData(null);
		}
		var upos = lockFish.transform.position;
		if (lockFish.fishName == "雷龙")
		{
			upos = lockFish.suodingObj.transform.parent.transform.position;
		}
		eventData.position = CanvasGSRoot.Get().UICamera.WorldToScreenPoint(upos);
		CaculateGunDirection(eventData);
		// Maps the seat to a line slot so the local player's seat is in the bottom row: when the
		// local seat is 3 or 4, index 3 maps to 1 and 4 to 2. Only the local seat draws the line.
		if (NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1 > 2)
		{
			intTable = new int[] { 3, 4, 1, 2 };
		}
		else
		{
			intTable = new int[] { 1, 2, 3, 4 };
		}
		if (index == NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1)
		{
			LineMgr.Get().SetLine(intTable[index - 1], upos, rotateAngel, true, lockFish.fishOrder);
		}
	}
	/// <summary>
	/// Clears the lock and hides the local seat's line by sending a zero target with the line
	/// switched off.
	/// </summary>
	public void UnLockFish()
	{
		if (NetObjMgr.Instance.GetMainRole() == null)
		{
			return;
		}
		bIsLocking = false;
		lockFish = null;
		if (NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1 > 2)
		{
			intTable = new int[] { 3, 4, 1, 2 };
		}
		else
		{
			intTable = new int[] { 1, 2, 3, 4 };
		}
		if (index == NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1)
		{
			LineMgr.Get().SetLine(intTable[index - 1], Vector3.zero, rotateAngel, false, 0);
		}
	}


	/// <summary>
	/// Only plays a sound and sends the request with no body; the new value returns through the
	/// BulletValue handler, FreshGunValue.
	/// </summary>
	public void AddValue()
	{

		GlobalCSharpCallLua.Get().PlayAudio("btnAdd");
		NetManager.Get().SendMsg((int)C2SMsgDef.C2S_ADD_VALUE, null);
	}
	public void SubValue()
	{

		GlobalCSharpCallLua.Get().PlayAudio("btnSub");
		NetManager.Get().SendMsg((int)C2SMsgDef.C2S_SUB_VALUE, null);
	}

	/// <summary>
	/// Stores the count for OnClickHuoZhong. In auto-test mode it sends a use of 1 and leaves the
	/// UI alone; otherwise the button is shown only at desk Type 3 or 11.
	/// </summary>
	public void ShowHuoZhong(int count)
	{
		huozhongCount = count;
		if (GlobalCSharpCallLua.Get().IsAutoTest)
		{
			GunMgr.Get().UseHuoZhongToService(1);
			return;
		}
		huoZhongObj.SetActive(NetObjMgr.Instance.GetDesk().GetInt("Type") == 3 || NetObjMgr.Instance.GetDesk().GetInt("Type") == 11);
	}

	/// <summary>
	/// Masking stops the button's Animator and hides its image. If the button was visible, it is
	/// hidden and yuchao records that, so a later unmask shows it again only in that case; masking
	/// twice keeps yuchao set.
	/// </summary>
	public void HuoZHongMask(bool b)
	{
		if (huoZhongObj == null)
			return;
		huoZhongObj.transform.Find("mask").gameObject.SetActive(b);

		huoZhongbtn.transform.GetComponent<Animator>().enabled = !b;
		huoZhongbtn.transform.Find("img").gameObject.SetActive(!b);
		if (b)
		{
			huoZhongbtn.transform.Find("img2").localScale = Vector2.one;
			if (huoZhongObj.activeInHierarchy)
			{
				huoZhongObj.SetActive(false);
				yuchao = true;
			}
		}
		if (yuchao && !b)
		{
			huoZhongObj.SetActive(true);
			yuchao = false;
		}
	}

	public void OnClickHuoZhong()
	{
		// Every seat listens on the one GunFire button; only the local player's seat answers it.
		if (index != NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1)
		{
			return;
		}
		// Sends the count last stored by ShowHuoZhong.
		huoZhongObj.SetActive(false);
		GunMgr.Get().UseHuoZhongToService(huozhongCount);
	}

	/// <summary>
	/// Shows or hides the DiceText node under UserInfo.
	/// </summary>
	public void setShakeTouzi(bool flag)
	{
		touziTran.gameObject.SetActive(flag);
	}

	#region BuffEffect
	/// <summary>
	/// Maps a skill id to the prefab path of its buff effect; filled once in Awake and shared by
	/// every seat.
	/// </summary>
	static Dictionary<string, string> skillEffects = new Dictionary<string, string>();

	/// <summary>
	/// The skill name tip always plays. Ids with a buff prefab create one instance per seat the
	/// first time and only reactivate it afterwards; other ids show just the tip.
	/// </summary>
	public void OnUseSkill(string skillId)
	{
		tfSkillTipLayout.GetComponent<SkillName>().Play(skillId,this);

		if (skillEffects.ContainsKey(skillId))
		{
			if (!effectDic.ContainsKey(skillId))
			{
				GameObject effect = Game.Loader.LoadAsset<GameObject>(skillEffects[skillId]);
				GameObject ins = Instantiate(effect, effectRoot);
				effectDic.Add(skillId, ins);
			}
			else
			{
				effectDic[skillId].SetActive(true);
			}
		}
	}

	/// <summary>
	/// Destroy is deferred to the end of the frame, so childCount stays the same while the loop
	/// runs; effectDic is emptied to match.
	/// </summary>
	void ClearBuffEffects()
	{
		for (int i = 0; i < effectRoot.childCount; i++)
		{
			DestroyObject(effectRoot.GetChild(i).gameObject);
		}
		effectDic.Clear();
	}

	/// <summary>
	/// Hides the instance but keeps it, so the next OnUseSkill for the same id reactivates it.
	/// </summary>
	public void OnStopSkill(string skillId)
	{
		if (effectDic.ContainsKey(skillId))
		{
			GameObject ins = effectDic[skillId];
			ins.SetActive(false);
		}
	}

	/// <summary>
	/// Receives tip objects through OnSkillAnimationEnd and is emptied in OnDestroy.
	/// </summary>
	Queue<GameObject> skillTipQueue = new Queue<GameObject>();
	public void OnSkillAnimationEnd(GameObject tip)
	{
		skillTipQueue.Enqueue(tip);
	}

	/// <summary>
	/// Per-seat map from skill id to its buff effect instance, filled by OnUseSkill.
	/// </summary>
	Dictionary<string, GameObject> effectDic = new Dictionary<string, GameObject>();


	#endregion

	//踩屁特效 开始
	#region rageEffect
	/// <summary>
	/// 第几个风暴状态
	/// </summary>
	/// <param name="rageState"></param>
	public void SetRageState(int rageState)
	{
		// 0 means single shots; a value n > 0 makes DoFire launch n bullets and multiplies the
		// cost check in ChangeCurGunValue.
		m_rageState = rageState;
	}

	//踩屁特效 结束
	#endregion

	public void OnTrialAutoFire(bool bTrail)
	{
		// Only Gun1 and Gun2 have the trial timer text; for other seats these calls do nothing.
		if (null != textTrialAutoTime)
		{
			textTrialAutoTime.gameObject.SetActive(bTrail);
		}
	}

	public void OnTrialAutoFireTimer(string strTime)
	{
		if (null != textTrialAutoTime)
		{
			textTrialAutoTime.text = strTime;
		}
	}

	/// <summary>
	/// -1 until Set reads BulletValue; FreshGunValue stops while it is -1.
	/// </summary>
	[HideInInspector] public int curGunValue = -1;
	private int _gunPiFuIndex = -1;
	/// <summary>
	/// Countdown seconds shown by SurTimeCoolDomn; reset to 3 whenever the countdown ends or is
	/// cancelled.
	/// </summary>
	private int surtime = 3;
	[HideInInspector] public int uid;
	[HideInInspector] public NetObject uidObj;
	[HideInInspector] public Text textGunValue;
	[HideInInspector] public Transform overGunUITf;
	[HideInInspector] public GameObject state;
	[HideInInspector] public GameObject gunObj;
	[HideInInspector] public GameObject[] GunTypeList = new GameObject[6];
	[HideInInspector] public ParticleSystem kuangbaoVFX;
	[HideInInspector] public GameObject daijiVFX;
	[HideInInspector] public GameObject fapaoVFX;
	[HideInInspector] public Button gunMallBtn;
	[HideInInspector] public Button chatBtn;
	[HideInInspector] public Button packBtn;
	[HideInInspector] public Button batteryBtn;
	[HideInInspector] public GameObject Btn;
	[HideInInspector] public GameObject skillAnNiu;
	[HideInInspector] public Text SurTime;
	[HideInInspector] public GameObject objIncrease;
	[HideInInspector] public Button btnIncrease;
	[HideInInspector] public GameObject objDecrease;
	[HideInInspector] public Button btnDecrease;
	[HideInInspector] public FishBehaviour lockFish;
	[HideInInspector] public FishBehaviour followFish;
	/// <summary>
	/// Set by LockFish and cleared by UnLockFish; Update calls SetLock only while it is true.
	/// </summary>
	[HideInInspector] public bool bIsLocking;
	[HideInInspector] public GameObject firePosition;
	[HideInInspector] public GameObject huoZhongObj;
	[HideInInspector] public Button huoZhongbtn;
	/// <summary>
	/// Last z angle from CaculateGunDirection, in the gun's local space.
	/// </summary>
	[HideInInspector] public float rotateAngel;
	[HideInInspector] public Transform touziTran;
	[HideInInspector] public bool bIsEnergy;
	/// <summary>
	/// Seat number from the object name; it chooses the targets in MoveUpDownNormalCannon.
	/// </summary>
	[HideInInspector] public int posIndex = -1;
	int huozhongCount;

	[HideInInspector]
	public GunUserBehaviour gunUserInfo;
	[HideInInspector]
	public bool isSelf;
	[HideInInspector]
	public SkeletonGraphic m_spineAni;
	[HideInInspector]
	public Transform autoEffect;		//自动射击按钮流光特效
	[HideInInspector]
	public Transform effectRoot;		//buff特效根节点

	[HideInInspector]
	public Text textTrialAutoTime;

	Transform tfSkillTipLayout;
	private GameObject curCannonObj;

	private Coroutine waitSkillIE;

	public BaseFunctionCannon skillCannon;
	private int _currentSkillCannonType;
	/// <summary>
	/// Vector2.zero means no origin has been set yet, and ResetSkillGun then leaves the cannon
	/// where it is.
	/// </summary>
	[SerializeField] private Vector2 _normalCannonGunOriginPos;

	/// <summary>
	/// Records that HuoZHongMask hid the visible button, so unmasking can show it again.
	/// </summary>
	private bool yuchao;

	/// <summary>
	/// Reused synthetic pointer event, so aiming at fish needs no allocation per frame.
	/// </summary>
	PointerEventData eventData;

	/// <summary>
	/// Seat-to-line-slot table rebuilt by OnLockFish and UnLockFish.
	/// </summary>
	int[] intTable = new int[4];


	#region 幸运转盘相关
	public GameObject luckyDisk;
	public GameObject baoji;
	public Text luckyDiskScore;
	int fishType;
	[HideInInspector]
	public bool isShowingLuckyDisk;
	Coroutine showLuckDskIE;
	List<LuckyDiskInfo> luckyDiskInfos = new List<LuckyDiskInfo>();
	public List<GameObject> luckyDiskDes = new List<GameObject>();
	#endregion
	/// <summary>
	/// fishType is overwritten on each call, so the last value applies to every queued entry shown
	/// afterwards.
	/// </summary>
	public void AddLuckyDisk(LuckyDiskInfo luckDiskInfo, int fishType=0)
	{
		this.fishType = fishType;
		luckyDiskInfos.Add(luckDiskInfo);
	}

	/// <summary>
	/// Marks the disk as showing before the coroutine starts working through the queue.
	/// </summary>
	public void ShowLuckyDisk()
	{
		isShowingLuckyDisk = true;
		showLuckDskIE = StartCoroutine(ShowLuckDskIE());
	}

	/// <summary>
	/// Stops the display, discards unshown results and hides the disk; OnDisable calls this as
	/// well.
	/// </summary>
	public void CloseLuckyDisk()
	{
		if (showLuckDskIE != null)
		{
			StopCoroutine(showLuckDskIE);
		}
		luckyDiskInfos.Clear();
		luckyDisk.SetActive(false);
		isShowingLuckyDisk = false;
	}

	/// <summary>
	/// Shows queued results one at a time in arrival order, 2 s each, so three entries take 6 s
	/// before the disk hides. desType picks the single active description child, and Font/Image
	/// shows only when fishType is 1.
	/// </summary>
	IEnumerator ShowLuckDskIE()
	{
		while (luckyDiskInfos.Count > 0)
		{
			if (!luckyDisk.activeInHierarchy)
			{
				luckyDisk.SetActive(true);
				GlobalCSharpCallLua.Get().playAudio("prop_circle");
			}
			var luckDiskInfo = luckyDiskInfos[0];
			baoji.SetActive(luckDiskInfo.isBaoji);
			luckyDiskScore.text = luckDiskInfo.score.ToString();
			for (int i = 0; i < luckyDiskDes.Count; i++)
			{
				luckyDiskDes[i].SetActive(i == luckDiskInfo.desType);
				luckyDisk.transform.Find("Font/Image").gameObject.SetActive(fishType == 1);
			}
			luckyDiskInfos.Remove(luckDiskInfo);
			yield return new WaitForSeconds(2);
		}
		luckyDisk.SetActive(false);
		isShowingLuckyDisk = false;
		yield return null;
	}
}
