using PathologicalGames;
using UnityEngine;

namespace NorvaBex.GameClient.Fish
{
    /// <summary>
    /// Spawns the items a catch drops from the "DropItem" pool and takes them back when they have
    /// reached the cannon.
    /// </summary>
    public class DropItemMgr : MB_Singleton<DropItemMgr>
    {
        SpawnPool dropItemPool = null;

        void Awake()
        {
            SetInstance(this, false);
        }

        void Start()
        {
            dropItemPool = PoolManager.Pools["DropItem"];
        }

        public void CreateDropItem(int seatId, Vector3 beginPos, int itemType, int count = 0, float yieldTime = 0)
        {
            Transform dropItemTrans = dropItemPool.Spawn("DropItem");
            dropItemTrans.GetComponent<DropItem>().SetInfo(seatId, beginPos, itemType, count, yieldTime);
        }

        public void DespawnDropItem(DropItem dropItem)
        {
            dropItemPool.Despawn(dropItem.transform);
        }
    }
}
