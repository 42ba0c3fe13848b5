using System.Collections.Generic;
using System.Globalization;
using BansheeGz.BGSpline.Curve;
using Google.Protobuf;
using NorvaBex.GameClient.Network;
using PathologicalGames;
using UnityEngine;

namespace NorvaBex.GameClient.Fish
{
    /// <summary>
    /// The fish alive on the desk, by fishIndex. They come from the pool "Fish" (prefab named
    /// FishInfo.name) and go back to it; hit tests, bombs and lock markers answer from them.
    /// </summary>
    public class FishMgr : MB_Singleton<FishMgr>
    {
        SpawnPool fishPool;
        Dictionary<int, FishBehaviour> fishes = new Dictionary<int, FishBehaviour>();
        Dictionary<int, int> fishOrders = new Dictionary<int, int>();

        private void Awake()
        {
            SetInstance(this, false);
        }

        void Start()
        {
            fishPool = PoolManager.Pools["Fish"];
        }

        /// <summary>
        /// S2C OUT_FISH / FORMATION: one fish on its path. Its type draws at FishInfo.sortLayer.
        /// </summary>
        public FishBehaviour SpawnFish(int fishType, int fishIndex, FishInfo fishInfo, BGCurve curve, int pathId = -1)
        {
            fishOrders[fishType] = fishInfo.sortLayer;
            Transform go = fishPool.Spawn(fishPool.prefabs[fishInfo.name], fishPool.transform);
            FishBehaviour fish = go.GetComponent<FishBehaviour>();
            fishes[fishIndex] = fish;
            fish.SetInfo(fishType, fishIndex, fishInfo, pathId);
            FishMovement fishMovement = go.GetComponent<FishMovement>();
            fishMovement.curve = curve;
            fishMovement.SetSpeed(fishInfo.speed);
            fish.SetFishMovement(fishMovement);
            return fish;
        }

        public void DespawnSingleFish(FishBehaviour fish)
        {
            FishBehaviour alive;
            if (fishes.TryGetValue(fish.fishIndex, out alive) && alive == fish)
            {
                fishes.Remove(fish.fishIndex);
                fishPool.Despawn(fish.transform);
            }
        }

        public int GetFishOrder(FishType type)
        {
            int order;
            fishOrders.TryGetValue((int)type, out order);
            return order;
        }

        public FishBehaviour GetFishByObj(GameObject go)
        {
            foreach (FishBehaviour fish in fishes.Values)
            {
                if (fish.gameObject == go)
                {
                    return fish;
                }
            }
            return null;
        }

        public FishBehaviour GetFishById(int fishIndex)
        {
            FishBehaviour fish;
            fishes.TryGetValue(fishIndex, out fish);
            return fish;
        }

        /// <summary>
        /// S2C ON_USE_BOMB, once the shell has landed: the listed fish die.
        /// </summary>
        public void FishDieByBomb(OnUseBomb onUseBomb)
        {
            foreach (int fishIndex in onUseBomb.FishIndex)
            {
                FishBehaviour fish = GetFishById(fishIndex);
                if (fish != null && !fish.isDying && !fish.isDead)
                {
                    fish.Die();
                }
            }
        }

        /// <summary>
        /// The fish on screen whose centre lies in the band from one world point to the other,
        /// halfWidth to each side (the beam of seat seatId).
        /// </summary>
        public List<int> RectangleCollider(int seatId, Vector3 from, Vector3 to, float halfWidth)
        {
            List<int> list = new List<int>();
            Vector2 dir = to - from;
            float len = dir.magnitude;
            dir = dir.normalized;
            foreach (FishBehaviour fish in fishes.Values)
            {
                Vector2 d = fish.transform.position - from;
                float along = Vector2.Dot(d, dir);
                if (!fish.isDying && !fish.isDead && !fish.isOutScreen && along >= 0 && along <= len && Mathf.Abs(dir.x * d.y - dir.y * d.x) <= halfWidth)
                {
                    list.Add(fish.fishIndex);
                }
            }
            return list;
        }

        /// <summary>
        /// The rabbit's blast at posInfo ("x,y" in world space), radius n: the fish on screen there
        /// are hit and sent to the server as the rabbit skill's (type 3) catch.
        /// </summary>
        public void CircleCollider(string posInfo, int n)
        {
            string[] xy = posInfo.Split(',');
            Vector2 center = new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
            FishSkillCommitData data = new FishSkillCommitData();
            data.Type = 3;
            foreach (FishBehaviour fish in fishes.Values)
            {
                if (!fish.isDying && !fish.isDead && !fish.isOutScreen && ((Vector2)fish.transform.position - center).magnitude <= n)
                {
                    fish.TakeDamage(true);
                    data.FishIndex.Add(fish.fishIndex);
                }
            }
            NetManager.Get().SendMsg((int)CMDFish.FishSkillComputData, data.ToByteArray());
        }

        /// <summary>
        /// Shows each fish's lock marker where SetSuoDing allows it, or hides them all.
        /// </summary>
        public void SetSuoDing(bool show)
        {
            foreach (FishBehaviour fish in fishes.Values)
            {
                if (show)
                {
                    fish.SetSuoDing();
                }
                else if (fish.suodingObj != null)
                {
                    fish.suodingObj.SetActive(false);
                }
            }
        }

        public void NoSuoDing()
        {
            SetSuoDing(false);
        }
    }
}
