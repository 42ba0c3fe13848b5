using PathologicalGames;
using UnityEngine;

namespace NorvaBex.GameClient.Fish
{
    /// <summary>
    /// Spawns the score popups of a catch from the "FishScore" pool and takes them back when they
    /// have risen.
    /// </summary>
    public class FishScoreMgr : MB_Singleton<FishScoreMgr>
    {
        SpawnPool fishScorePool = null;

        void Awake()
        {
            SetInstance(this, false);
        }

        void Start()
        {
            fishScorePool = PoolManager.Pools["FishScore"];
        }

        public void CreateFishScore(int seatId, Vector3 pos, long score, bool isBaoji)
        {
            Transform fishScoreTrans = fishScorePool.Spawn("FishScore");
            fishScoreTrans.GetComponent<FishScore>().SetInfo(seatId, pos, score, isBaoji);
        }

        public void DespawnFishScore(FishScore fishScore)
        {
            fishScorePool.Despawn(fishScore.transform);
        }
    }
}
