// Stands in for PoolManager (PathologicalGames): named spawn pools that reuse despawned instances.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
    public static class PoolManager
    {
        // Every SpawnPool in the scene, by poolName; a pool adds itself on Awake and leaves on OnDestroy.
        public static readonly Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool>();
    }

    public class PrefabPool
    {
        public Transform prefab;
        public bool limitInstances;
        public int limitAmount = 100;
        public bool limitFIFO;
        internal readonly List<Transform> spawned = new List<Transform>();
        internal readonly List<Transform> despawned = new List<Transform>();

        public PrefabPool(Transform prefab)
        {
            this.prefab = prefab;
        }
    }

    public class SpawnPool : MonoBehaviour
    {
        // Empty means the GameObject's name.
        public string poolName = "";
        public readonly Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();
        readonly List<PrefabPool> prefabPools = new List<PrefabPool>();

        void Awake()
        {
            if (string.IsNullOrEmpty(poolName))
                poolName = gameObject.name;
            PoolManager.Pools[poolName] = this;
        }

        void OnDestroy()
        {
            SpawnPool pool;
            if (PoolManager.Pools.TryGetValue(poolName, out pool) && pool == this)
                PoolManager.Pools.Remove(poolName);
        }

        // The scene's prefab list: makes prefabs[prefab.name] and its PrefabPool (Spawn adds unknown prefabs too).
        public PrefabPool AddPrefab(Transform prefab)
        {
            PrefabPool pool = GetPrefabPool(prefab);
            if (pool == null)
            {
                pool = new PrefabPool(prefab);
                prefabPools.Add(pool);
                prefabs[prefab.name] = prefab;
            }
            return pool;
        }

        public PrefabPool GetPrefabPool(Transform prefab)
        {
            return prefabPools.Find(p => p.prefab == prefab);
        }

        public Transform Spawn(string prefabName)
        {
            return Spawn(prefabs[prefabName], null);
        }

        // Reuses a despawned instance or instantiates one, under parent (else the pool) with the prefab's local
        // position, rotation and scale; returns null when the limit is reached without FIFO.
        public Transform Spawn(Transform prefab, Transform parent)
        {
            PrefabPool pool = AddPrefab(prefab);
            pool.spawned.RemoveAll(t => t == null);
            pool.despawned.RemoveAll(t => t == null);
            Transform inst;
            if (pool.despawned.Count > 0)
            {
                inst = pool.despawned[0];
                pool.despawned.RemoveAt(0);
            }
            else if (pool.limitInstances && pool.spawned.Count >= pool.limitAmount)
            {
                if (!pool.limitFIFO)
                    return null;
                inst = pool.spawned[0];
                Despawn(inst);
                pool.despawned.Remove(inst);
            }
            else
            {
                inst = Instantiate(prefab);
            }
            inst.SetParent(parent != null ? parent : transform, false);
            inst.localPosition = prefab.localPosition;
            inst.localRotation = prefab.localRotation;
            inst.localScale = prefab.localScale;
            pool.spawned.Add(inst);
            inst.gameObject.SetActive(true);
            inst.gameObject.BroadcastMessage("OnSpawned", SendMessageOptions.DontRequireReceiver);
            return inst;
        }

        // Sends OnDespawned, then keeps the instance deactivated under the pool for reuse.
        public void Despawn(Transform instance)
        {
            PrefabPool pool = instance == null ? null : prefabPools.Find(p => p.spawned.Contains(instance));
            if (pool == null)
            {
                Debug.LogWarning("SpawnPool " + poolName + ": " + (instance == null ? "null" : instance.name) + " is not spawned by this pool");
                return;
            }
            pool.spawned.Remove(instance);
            pool.despawned.Add(instance);
            instance.gameObject.BroadcastMessage("OnDespawned", SendMessageOptions.DontRequireReceiver);
            instance.SetParent(transform, false);
            instance.gameObject.SetActive(false);
        }

        public void DespawnAll()
        {
            foreach (PrefabPool pool in prefabPools)
            {
                foreach (Transform inst in pool.spawned.ToArray())
                    Despawn(inst);
            }
        }
    }
}
