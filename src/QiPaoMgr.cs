/*
 * Scene-wide access point for the bubble pool. Awake stores the instance and Start fetches
 * "QiPaoPool". SpawnQiPao does nothing before Start; afterwards it spawns a Qipao and passes order
 * + 1, which the bubble uses as its canvas sorting order.
 */
using DG.Tweening;
using UnityEngine;
using PathologicalGames;
using UnityEngine.UI;

public class QiPaoMgr : MonoBehaviour 
{
	static QiPaoMgr instance;

	SpawnPool QiPaoPool;

	public static QiPaoMgr Get()
	{
		return instance;
	}

	private void Awake() 
	{
		instance = this;
	}

	// Use this for initialization
	void Start () {

		QiPaoPool = PoolManager.Pools["QiPaoPool"];
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void SpawnQiPao(NorvaBex.GameClient.Fish.FishBehaviour fish, string wenzi, int order)
    {
		if (QiPaoPool == null){
			return;
		}
		Transform qiPao = QiPaoPool.prefabs["Qipao"];
		Transform parent = QiPaoPool.transform;
		Transform go = QiPaoPool.Spawn(qiPao, parent);
		var qiPaoScript = go.GetComponent<QiPaoBehaviour>();
		qiPaoScript.OnSpawn(fish, wenzi, order+1);
    }

	public void Despawn(QiPaoBehaviour qipao)
	{
		if (qipao != null){
			QiPaoPool.Despawn(qipao.transform);
		}
	}

	public void DespawnAll()
	{
		QiPaoPool.DespawnAll();
	}
	
}
