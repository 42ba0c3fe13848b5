/*
 * Singleton owner of the "SameBomb" pool. CreateSameBomb spawns a TongleiEffect and lets
 * SameBomb.SetInfo position it, and DespawnSameBomb returns it. Creation is skipped until Start
 * has fetched the pool.
 */
using DG.Tweening;
using UnityEngine;
using PathologicalGames;
using UnityEngine.UI;

namespace NorvaBex.GameClient.Fish
{
    public class SameBombMgr : MB_Singleton<SameBombMgr>
	{
		SpawnPool sameBombPool;

		private void Awake() 
		{
            SetInstance(this, false);
		}

		// Use this for initialization
		void Start () {

			sameBombPool = PoolManager.Pools["SameBomb"];
		}
		
		public void CreateSameBomb(Vector3 beginPos, FishBehaviour fish)
		{
			if (sameBombPool == null){
				return;
			}
			Transform effect = sameBombPool.prefabs["TongleiEffect"];
			Transform parent = sameBombPool.transform;
			Transform go = sameBombPool.Spawn(effect, parent);
			var sameBomb = go.GetComponent<SameBomb>();
			sameBomb.SetInfo(beginPos, fish);
		}

		public void DespawnSameBomb(SameBomb sameBomb)
		{
			sameBombPool.Despawn(sameBomb.transform);
		}
	}
}
