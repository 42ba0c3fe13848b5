/*
 * Flies one pooled bullet: each frame Update moves it, bounces it off the screen bounds and then
 * checks the physics casts for fish. OnSpawn must run before a reused instance flies, since it
 * resets velocity, lock target, trail and sprite. A locked bullet homes on its fish and can hit
 * only that fish; a free one is stopped by the first fish it touches. On a hit the bullet goes
 * back to BulletMgr, FishNetMgr spawns a net, and GunMgr reports the hit fish, which then take
 * damage.
 */
using System.Collections.Generic;
using static NorvaBex.GameClient.Context;
using NorvaBex.GameClient.Fish;
using UnityEngine;

public class BulletBehaviour : MonoBehaviour
{

	[HideInInspector]
	public int playerIndex;
	[HideInInspector]
	public int bulletIndex;
	int gunValue;
	/// <summary>
	/// Skin index from OnSpawn; it chooses the sprite file and is passed to FishNetMgr so the net
	/// uses the same skin.
	/// </summary>
	int bulletType;
	bool bIsEnergy;

	/// <summary>
	/// Velocity in world units per second; bounces flip one axis of it, and while locked only its
	/// length sets the homing speed.
	/// </summary>
	Vector3 speed = Vector3.zero;
	bool bLock;
	/// <summary>
	/// Paired with bLock; both are cleared when the fish deactivates, dies, starts dying or leaves
	/// the screen, after which the bullet flies on along speed.
	/// </summary>
	FishBehaviour lockFish;
	float LimitX;
	float LimitY;
	/// <summary>
	/// overtaker and owner come from the firing object and decide whether this client reports a hit
	/// for another seat's bullet.
	/// </summary>
	long overtaker;
	long owner;
	ResolutionMgr _resolutionMgrIns;

	float AdaptionScaleY;

    private int m_rageState;  //狂暴炮标识 0 没有 1 有

	public long Overtaker
	{
		set { overtaker = value; }
	}


	public long Owner
	{
		set { owner = value; }
	}

    public int RageState { get { return m_rageState; } }

    public TrailRenderer _trail;

	void Start()
	{

		// The vertical bound is cached once here, while curLimitX is read from the cached manager
		// on every frame.
		_resolutionMgrIns = ResolutionMgr.Get();
		LimitY = ResolutionMgr.Get().limitY;
		AdaptionScaleY = ResolutionMgr.Get().adaptionScaleY;
	}

	void Update()
	{
		MoveLogic();
		CheckCollision();
	}





	/// <summary>
	/// 子弹生成时，初始化数据
	/// </summary>
	/// <param name="playerIndex"></param>
	/// <param name="bulletIndex"></param>
	/// <param name="bIsEnergy"></param>
	/// <param name="gunValue"></param>
	/// <param name="angle"></param>
	/// <param name="pos"></param>
	/// <param name="speed"></param>
	/// <param name="lockFish"></param>
	/// <param name="gunPiFuIndex"></param>
    public void OnSpawn(int playerIndex, int bulletIndex, bool bIsEnergy, int gunValue, float angle, Vector3 pos, Vector3 speed, FishBehaviour lockFish, int gunPiFuIndex,int m_rageState )
	{
		// Every field is overwritten because pooled instances keep the values of their last
		// flight; playerIndex is 1-based, matching BulletMgr's lists.
		this.playerIndex = playerIndex;
		this.bulletIndex = bulletIndex;
		this.bIsEnergy = bIsEnergy;
		this.gunValue = gunValue;
		this.speed = speed;
		this.bulletType = gunPiFuIndex;
        this.m_rageState = m_rageState;

		if (lockFish != null)
		{
			this.bLock = true;
			this.lockFish = lockFish;
		}
		else
		{
			this.bLock = false;
			this.lockFish = null;
		}

		// Clearing the trail before the position jump stops a streak being drawn from the
		// instance's last position.
		if (_trail)
		{
			_trail.Clear();
		}

		this.transform.position = pos;
		this.transform.localEulerAngles = new Vector3(0, 0, angle);

		SpriteRenderer sr = this.gameObject.GetComponent<SpriteRenderer>();
		if (sr != null)
		{
			sr.sprite = Game.Loader.LoadAsset<Sprite>("Assets/Art/Bullet/img_cannon_bullet _" + bulletType + ".png", false);
		}
		if (bIsEnergy)
		{
			this.gameObject.transform.Find("VFX_Normal_Bullet").gameObject.SetActive(true);
		}
		else
		{
			this.gameObject.transform.Find("VFX_Normal_Bullet").gameObject.SetActive(false);
		}


		this.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
		this.gameObject.SetActive(true);
	}


	/// <summary>
	/// 子弹移动逻辑
	/// </summary>
	public void MoveLogic()
	{
		// fishPos stays zero in free flight; for the fish whose fishName matches the compared
		// name, the bullet aims at the parent of its suodingObj rather than at its root.
		Vector3 fishPos = bLock ? lockFish.transform.position : Vector3.zero;
		if (lockFish && lockFish.fishName == "雷龙")
			fishPos = bLock ? lockFish.suodingObj.transform.parent.transform.position : Vector3.zero;
		float outX = 0;
		float outY = 0;
		// Move has already moved the bullet and may have reflected its speed. The code below only
		// checks the bounce again and drops a lock on a fish that is gone.
		Move(this.speed.x, this.speed.y, bLock, fishPos, out outX, out outY);
		this.speed.x = outX;
		this.speed.y = outY;


		float curBulletPosX = this.transform.position.x;
		float curBulletPosY = this.transform.position.y;
		float curBulletSpeedX = this.speed.x;
		float curBulletSpeedY = this.speed.y;
		// Y is tested first, so at a corner only the vertical speed flips this frame. Example:
		// LimitY 5, AdaptionScaleY 1, y 5.2 and speed.y 3 give speed.y -3; the sign test stops a
		// second flip while the bullet is still outside.
		if (
			(curBulletPosY > LimitY * AdaptionScaleY && curBulletSpeedY > 0) ||
			(curBulletPosY < -LimitY * AdaptionScaleY && curBulletSpeedY < 0)
		)
		{
			this.speed.y = -1 * curBulletSpeedY;
			SetRotation(this.speed);
		}
		else if ((curBulletPosX > _resolutionMgrIns.curLimitX && curBulletSpeedX > 0) ||
						(curBulletPosX < -_resolutionMgrIns.curLimitX && curBulletSpeedX < 0)
		)
		{
			this.speed.x = -1 * curBulletSpeedX;
			SetRotation(speed);
		}


		if (bLock)
		{
			if (lockFish)
			{
				if (!lockFish.gameObject.activeSelf || lockFish.isDead)
				{
					bLock = false;
					lockFish = null;
				}
			}
		}

	}

	/// <summary>
	/// 根据speedX和speedY,设置方向和位置
	/// </summary>
	/// <param name="speedX"></param>
	/// <param name="speedY"></param>
	/// <param name="bLock"></param>
	/// <param name="fishPos"></param>
	/// <param name="outX"></param>
	/// <param name="outY"></param>
	public void Move(float speedX, float speedY, bool bLock, Vector3 fishPos, out float outX, out float outY)
	{
		// Outputs start as the input velocity and change only on a bounce, at most one axis per
		// call.
		outX = speedX;
		outY = speedY;
		Vector3 curBulletPos = this.transform.position;
		float curBulletPosX = curBulletPos.x;
		float curBulletPosY = curBulletPos.y;
		if (
			(speedY > 0 && curBulletPosY > LimitY * AdaptionScaleY) ||
			(speedY < 0 && curBulletPosY < -LimitY * AdaptionScaleY)
		)
		{
			outY = -speedY;
			SetRotation(new Vector3(outX, outY, 0));
		}
		else if ((speedX > 0 && curBulletPosX > _resolutionMgrIns.curLimitX) ||
						(speedX < 0 && curBulletPosX < -_resolutionMgrIns.curLimitX)
		)
		{
			outX = -speedX;
			SetRotation(new Vector3(outX, outY, 0));
		}


		if (bLock)
		{
			// Homing keeps only the velocity's length: (3, 4) moves the bullet 5 units per second
			// along the unit vector to fishPos, and the bullet turns to face the fish.
			float speed = Mathf.Sqrt(new Vector2(outX, outY).SqrMagnitude());

			Vector3 dir = (fishPos - curBulletPos);
			transform.position += dir.normalized * speed * Time.deltaTime;
			SetRotation(dir);

		}
		else
		{
			// Free flight scales by smoothDeltaTime, while the homing branch above uses deltaTime.
			this.transform.position += new Vector3(outX, outY) * Time.smoothDeltaTime;
		}


	}


	/// <summary>
	/// 设置子弹方向
	/// </summary>
	/// <param name="dir"></param>
	public void SetRotation(Vector3 dir)
	{
		// Only the z angle of the turn from up to dir is kept, so the sprite's up axis follows
		// dir; dir (1, 0, 0) gives z 270.
		Quaternion q = new Quaternion();
		q.SetFromToRotation(Vector3.up, dir);

		this.transform.localEulerAngles = new Vector3(0, 0, q.eulerAngles.z);
	}


	/// <summary>
	/// 检测碰撞
	/// </summary>
	public void CheckCollision()
	{
		// Dropping the lock first lets the free-flight branch below run in this same frame for a
		// dying or off-screen target.
		if (bLock && lockFish != null)
		{
			if (lockFish.isDead || lockFish.isDying || lockFish.isOutScreen)
			{
				bLock = false;
				lockFish = null;
			}
		}

		if (bLock)
		{
			// With zero distance the circle cast is an overlap test of radius 0.35; only the
			// locked fish counts, and only with its centre within about 0.55 units (squared
			// distance under 0.3), so other fish in the way are passed through.
			RaycastHit2D[] hits = Physics2D.CircleCastAll(transform.position, 0.35f, Vector3.zero, 0, LayerMask.GetMask("Layer8"));
			if (hits != null)
			{
				FishBehaviour _fish = null;
				for (int i = 0; i < hits.Length; i++)
				{
					GameObject fishGo = hits[i].collider.gameObject;

					FishBehaviour _tempfish = FishMgr.Get().GetFishByObj(fishGo);
					float calcDis = (_tempfish.transform.position - transform.position).sqrMagnitude;
					if (_tempfish.fishIndex == lockFish.fishIndex && calcDis < 0.3f)
					{
						_fish = _tempfish;
						break;
					}

				}
				if (_fish != null)
				{
					if (this.gameObject.activeSelf)
					{
						// The bullet returns to the pool before the net and the report, which
						// still read its position.
						BulletMgr.Get().Despawn(this);
					}
                   
					Vector3 targetPos = _fish.transform.position;

					// The net goes at the fish, 2 units lower on z, and uses the bullet's skin.
					FishNetMgr.Get().SpawnNet(new Vector3(targetPos.x, targetPos.y, targetPos.z - 2), bulletType);
					BulletHitFishByLock(transform.position, _fish.transform.transform.gameObject);
					return;
				}
			}
			RaycastHit hittwo;
			// The 3D cast sweeps along +z with no length limit; the loop climbs parents to the
			// object carrying FishBehaviour, and here the locked fish needs no distance check.
			Physics.SphereCast(transform.position, 0.35f, Vector3.forward, out hittwo, Mathf.Infinity, LayerMask.GetMask("Layer8"));
			if (hittwo.transform != null)
			{
				FishBehaviour _fishtwo = null;
				GameObject fishGo = hittwo.collider.gameObject;
				while (true)
				{
					if (fishGo.transform.GetComponent<FishBehaviour>())
						break;
					if (fishGo.transform.parent == null)
						break;
					fishGo = fishGo.transform.parent.transform.gameObject;
				}
				FishBehaviour _tempfish = FishMgr.Get().GetFishByObj(fishGo);
				if (_tempfish != null && _tempfish.fishIndex == lockFish.fishIndex)
				{
					_fishtwo = _tempfish;
				}
				if (_fishtwo != null)
				{
					if (this.gameObject.activeSelf)
					{
						BulletMgr.Get().Despawn(this);
					}
					Vector3 targetPos = _fishtwo.transform.position;
					FishNetMgr.Get().SpawnNet(new Vector3(targetPos.x, targetPos.y, targetPos.z - 2), bulletType);
					BulletHitFishByLock(transform.position, _fishtwo.transform.transform.gameObject);
				}
			}
		}
		else
		{
			// In free flight, the first fish touched in either the 2D or the 3D physics casts
			// triggers the net and the hit report; a 2D hit ends the check.
			RaycastHit2D hit = Physics2D.CircleCast(transform.position, 0.35f, Vector3.zero, 0, LayerMask.GetMask("Layer8"));
			if (hit.transform != null)
			{
				if (this.gameObject.activeSelf)
				{
					BulletMgr.Get().Despawn(this);
				}
				FishNetMgr.Get().SpawnNet(new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z - 2), bulletType);
				BulletHitFish(transform.position, hit.transform.transform.gameObject);
				return;
			}

			RaycastHit hittwo;
			Physics.SphereCast(transform.position, 0.35f, Vector3.forward, out hittwo, Mathf.Infinity, LayerMask.GetMask("Layer8"));
			if (hittwo.transform != null)
			{
				if (this.gameObject.activeSelf)
				{
					BulletMgr.Get().Despawn(this);
				}
				FishNetMgr.Get().SpawnNet(new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z - 2), bulletType);
				BulletHitFish(transform.position, hittwo.transform.transform.gameObject);
			}
		}
	}


	/// <summary>
	/// 子弹打中
	/// </summary>
	/// <param name="pos"></param>
	/// <param name="collisionFish"></param>
	public void BulletHitFish(Vector3 pos, GameObject collisionFish)
	{
		// Without a main role there is no seat to compare, so nothing is reported or damaged.
		if (NetObjMgr.Instance.GetMainRole() == null)
		{
			return;
		}
		List<FishBehaviour> hitList = new List<FishBehaviour>();
		List<int> hitIndexLst = new List<int>();
		bool bIsSelf = false;
		// SeatID is 0-based: seat 2 owns playerIndex 3.
		if (NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) == (playerIndex - 1))
		{
			bIsSelf = true;
		}

		// Radius 0.95 gathers every live fish around the impact, so one bullet can hit several;
		// Contains keeps a fish with several colliders listed once.
		RaycastHit2D[] hits = Physics2D.CircleCastAll(transform.position, 0.95f, Vector3.zero, 0, LayerMask.GetMask("Layer8"));
		for (int i = 0; i < hits.Length; i++)
		{
			GameObject fishGo = hits[i].collider.gameObject;
			FishBehaviour fish = FishMgr.Get().GetFishByObj(fishGo);
			if (fish != null)
			{
				if (!fish.isDead && !fish.isDying)
				{
					if (hitList.Contains(fish))
						continue;
					hitList.Add(fish);
					hitIndexLst.Add(fish.fishIndex);
				}
			}
		}
		RaycastHit hit;
		// The 3D cast adds at most one more fish, found by climbing to its FishBehaviour parent.
		Physics.SphereCast(transform.position, 0.95f, Vector3.forward, out hit, Mathf.Infinity, LayerMask.GetMask("Layer8"));

		if (hit.transform != null)
		{
			GameObject fishGo = hit.collider.gameObject;
			while (true)
			{
				if (fishGo.transform.GetComponent<FishBehaviour>())
					break;
				if (fishGo.transform.parent == null)
					break;
				fishGo = fishGo.transform.parent.transform.gameObject;
			}

			FishBehaviour fish = FishMgr.Get().GetFishByObj(fishGo);
			if (fish != null)
			{
				if (!fish.isDead && !fish.isDying)
				{
					if (!hitList.Contains(fish))
					{
						hitList.Add(fish);
						hitIndexLst.Add(fish.fishIndex);
					}
				}
			}
		}

		// The shooter's client reports with owner -1; another seat's bullet is reported only by
		// the client whose role id equals its overtaker, passing the firing object's id.
		if (bIsSelf)
		{
			GunMgr.Get().HitFishToService(bulletIndex, hitList.Count, hitIndexLst, -1);
		}
		else
		{
			if (overtaker == NetObjMgr.Instance.GetMainRole().m_objid)
			{
				GunMgr.Get().HitFishToService(bulletIndex, hitList.Count, hitIndexLst, owner);
			}
		}
		// Damage runs locally for each listed fish, whether or not this client reported the hit.
		for (int i = 0; i < hitList.Count; i++)
		{
			hitList[i].TakeDamage(bIsSelf);
		}
	}


	/// <summary>
	/// 锁定击中鱼，子弹有时候会过鱼
	/// </summary>
	/// <param name="pos"></param>
	/// <param name="collisionFish"></param>
	public void BulletHitFishByLock(Vector3 pos, GameObject collisionFish)
	{
		if (NetObjMgr.Instance.GetMainRole() == null)
		{
			return;
		}
		List<FishBehaviour> hitList = new List<FishBehaviour>();
		List<int> hitIndexLst = new List<int>();
		bool bIsSelf = false;
		if (NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) == (playerIndex - 1))
		{
			bIsSelf = true;
		}

		// No area sweep here: only the locked fish, if still alive, is reported and damaged.
		FishBehaviour fish = FishMgr.Get().GetFishByObj(collisionFish);
		if (fish != null)
		{
			if (!fish.isDead && !fish.isDying)
			{
				hitList.Add(fish);
				hitIndexLst.Add(fish.fishIndex);
			}
		}
		if (bIsSelf)
		{
			GunMgr.Get().HitFishToService(bulletIndex, hitList.Count, hitIndexLst, -1);
		}
		else
		{
			if (overtaker == NetObjMgr.Instance.GetMainRole().m_objid)
			{
				GunMgr.Get().HitFishToService(bulletIndex, hitList.Count, hitIndexLst, owner);
			}
		}
		for (int i = 0; i < hitList.Count; i++)
		{
			hitList[i].TakeDamage(bIsSelf);
		}
	}

}
