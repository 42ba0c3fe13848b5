/*
 * Scene-wide access point for fish-net effects. Awake stores the instance, Start fetches the
 * "FishNet" pool, and SpawnNet takes an AnimatedFishNet from that pool and passes it the position
 * and skin index. Nets go back through Despawn, or all at once through DespawnAll.
 */
using DG.Tweening;
using UnityEngine;
using PathologicalGames;
using UnityEngine.UI;

public class FishNetMgr : MonoBehaviour 
{
	static FishNetMgr instance;

	SpawnPool fishNetPool;

	public static FishNetMgr Get()
	{
		return instance;
	}

	private void Awake() 
	{
		instance = this;
	}

	// Use this for initialization
	void Start () {

		fishNetPool = PoolManager.Pools["FishNet"];
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void SpawnNet(Vector3 pos, int pifuIndex)
    {
		Transform net = fishNetPool.prefabs["AnimatedFishNet"];
		Transform parent = fishNetPool.transform;
		Transform go = fishNetPool.Spawn(net, parent);
		var fishNet = go.GetComponent<FishNetBehaviour>();
		fishNet.OnSpawn(pos, pifuIndex);
    }

	public void Despawn(FishNetBehaviour net)
	{
		if (net != null){
			fishNetPool.Despawn(net.transform);
		}
	}

	public void DespawnAll()
	{
		fishNetPool.DespawnAll();
	}
}
