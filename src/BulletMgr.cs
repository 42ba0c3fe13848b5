/*
 * Owns the bullet pool and the per-seat lists of live bullets, reached through a static instance
 * set in Awake. LaunchBullet assigns an id, works out position and velocity from the seat's gun,
 * spawns and initializes a bullet, and tells the server when the seat is the local player's.
 * Bullets leave through Despawn, called by BulletBehaviour on a hit, which removes them from their
 * list before returning them to the pool. CheckFireEnable reports whether a seat is under 13 live
 * bullets.
 */
using System.Collections.Generic;
using NorvaBex.GameClient;
using NorvaBex.GameClient.Fish;
using NorvaBex.GameClient.Network;
using PathologicalGames;
using UnityEngine;
using Context = NorvaBex.GameClient.Context;

public class BulletMgr : MonoBehaviour {
	private static BulletMgr instance;

	[HideInInspector]
	public int bulletIndex;
	SpawnPool bulletPool;
	[HideInInspector]
	public bool bIsFireEnable = true;
	[HideInInspector]
	public Dictionary<int, List<BulletBehaviour>> bulletMapByPlayer = new Dictionary<int,List<BulletBehaviour>>();


	/// <summary>
	/// 获取BulletMgr实例
	/// </summary>
	/// <returns></returns>
	public static BulletMgr Get () {
		return instance;
	}


	void Awake () {
		instance = this;
	}


	/// <summary>
	/// Start 处理Bullet对象池初始化逻辑
	/// </summary>
	void Start () {
	
		bulletPool = PoolManager.Pools["Bullet"];
		// Seats map to keys 0 to 3, so every method indexes with playerIndex - 1 and expects
		// playerIndex 1 to 4.
		for(int i = 0;i < 4; i++){
			this.bulletMapByPlayer[i] = new List<BulletBehaviour> ();
		}
	}


	/// <summary>
	/// 发射子弹
	/// </summary>
	/// <param name="playerIndex"></param>
	/// <param name="angle"></param>
	/// <param name="isBackRow"></param>
	/// <param name="lockFish"></param>
	public void LaunchBullet(int playerIndex, float angle, bool isBackRow, FishBehaviour lockFish, bool selfClick, int gunPiFuIndex, NetObject uidObj, int bulletid = -1, int m_rageState = 0)
	{

		if (bulletid == -1)
		{
			// One counter is shared by all seats: it steps up while the firing seat has under 13
			// live bullets and restarts at 1 otherwise; counter 7 with 3 live gives id 8. A given
			// bulletid skips this.
			bulletIndex = (bulletMapByPlayer[playerIndex - 1].Count < 13) ? bulletIndex + 1 : 1;
			bulletid = bulletIndex;
		}
		bool bIsEnergy = GunMgr.Get().panelGunList[playerIndex - 1].bIsEnergy;

		// Back-row guns are turned half a turn, and this adjusted angle is also what the server
		// receives.
		angle = isBackRow ? angle + 180 : angle;
		Vector3 pos = GunMgr.Get().panelGunList[playerIndex - 1].firePosition.transform.position;
		pos = new Vector3(pos.x, pos.y, 0);
		// Energy guns fire at 7 units per second, others at 6.
		int bulletspeed =bIsEnergy ? 7 : 6;
        Vector3 speed = this.GetSpeedVec(bulletspeed,angle,isBackRow);

		int gunValue = uidObj.GetInt("BulletValue");
		BulletBehaviour bulletBehaviour = SpawnBullet(playerIndex, bulletid, bIsEnergy, gunValue, angle, pos, speed, lockFish,gunPiFuIndex, m_rageState);
		bulletBehaviour.Overtaker = uidObj.GetLong("Overtaker");
		bulletBehaviour.Owner = uidObj.m_objid;

		bulletMapByPlayer[playerIndex- 1].Add(bulletBehaviour);

		// Only shots from the local player's seat are sent to the server.
		if (playerIndex == NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0) + 1)
        {
			// 发送发射消息
			FireToService(bulletid, angle);
		}
    }
    //计算子弹速度分量
    public Vector3 GetSpeedVec(int speed,float angle,bool isBackRow)
    {//计算速度参考系为y轴

        // Front row, angle 0, speed 6 gives (0, 6, 0); for a back row the base is down, turned by
        // the angle and then negated, so angle 180 gives (0, -6, 0).
        Vector3 dir = isBackRow ? Vector3.down : Vector3.up;
        dir = new Quaternion { eulerAngles = new Vector3(0, 0, angle) } * dir;
        return isBackRow ? -speed * dir.normalized : speed * dir.normalized;
    }

	/// <summary>
	/// 生成子弹实例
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
	/// <returns></returns>
    public BulletBehaviour SpawnBullet(int playerIndex, int bulletIndex, bool bIsEnergy, int gunValue, float angle, Vector3 pos, Vector3 speed, FishBehaviour lockFish, int gunPiFuIndex,int m_rageState) {
		Transform prefab = null;
        //选择生成罩子
        if (gunPiFuIndex == 16)
        {  //高达皮肤
			prefab = bulletPool.prefabs["GaoDa_Bullet"];
		} else {
			prefab = bulletPool.prefabs["Normal_Bullet"];
		}
		Transform poolTrans = bulletPool.transform;
		Transform trans = bulletPool.Spawn (prefab, poolTrans);
		BulletBehaviour bulletBehaviour = trans.GetComponent <BulletBehaviour>();
		bulletBehaviour.OnSpawn (playerIndex, bulletIndex, bIsEnergy, gunValue, angle, pos, speed, lockFish, gunPiFuIndex, m_rageState);
		return bulletBehaviour;
	}


	/// <summary>
	/// 回收子弹实例
	/// </summary>
	/// <param name="bulletBehaviour"></param>
	public void Despawn(BulletBehaviour bulletBehaviour) {
		if (bulletBehaviour != null) {
			// Removing from the list first frees a slot for CheckFireEnable and the id counter.
			bulletMapByPlayer [bulletBehaviour.playerIndex-1].Remove (bulletBehaviour);
			bulletPool.Despawn (bulletBehaviour.transform);
		} 
	}


	/// <summary>
	/// 销毁Bullet对象池中所有的子弹
	/// </summary>
	public void DespawnAllBullet() {
		// Keeps the four seat keys and only empties their lists.
		foreach (KeyValuePair<int,List<BulletBehaviour>> kvp in bulletMapByPlayer) {
			for (int i = 0; i < kvp.Value.Count; i++) {
				bulletPool.Despawn (kvp.Value [i].transform);
			}
			kvp.Value.Clear ();
		}
	}


	/// <summary>
	/// 是否可发射
	/// </summary>
	/// <param name="playerIndex"></param>
	/// <returns></returns>
	public bool CheckFireEnable(int playerIndex) {
		bool bIsEnable = false;
		if (bulletMapByPlayer [playerIndex - 1].Count < 13) {
			bIsEnable = true;
		}
		return bIsEnable;
	}


	/// <summary>
	/// 子弹发射通知Service
	/// </summary>
	/// <param name="angle"></param>
	public void FireToService(int bulletid, float angle) {

		Fire fire = new Fire ();
		fire.Bulletid = bulletid;
		fire.Angle = angle;

		System.IO.MemoryStream tempStream = new System.IO.MemoryStream(); 
		Google.Protobuf.CodedOutputStream output = new Google.Protobuf.CodedOutputStream(tempStream);
		fire.WriteTo (output);
		// Flush pushes the buffered bytes into the stream before ToArray copies them.
		output.Flush();
		byte[] data = tempStream.ToArray();

		NetManager.Get ().SendMsg ((int)C2SMsgDef.C2S_FIRE, data);
	}
}
