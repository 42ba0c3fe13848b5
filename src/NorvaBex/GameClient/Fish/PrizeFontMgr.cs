using PathologicalGames;
using System.Collections.Generic;
using UnityEngine;

namespace NorvaBex.GameClient.Fish
{
    /// <summary>
    /// A singleton that spawns prize banners from the "PrizeFont" pool and tracks the live ones.
    /// The pool is fetched in Start, so CreatePrizeFont works only after Start has run. Single
    /// despawns remove one entry, and DespawnAllPrizeFont returns every tracked banner and then
    /// empties the list.
    /// </summary>
    public class PrizeFontMgr : MB_Singleton<PrizeFontMgr>
    {
        SpawnPool prizeFontPool = null;
        List<PrizeFont> prizeFonts = new List<PrizeFont>();

        void Awake()
        {
            SetInstance(this);
        }

        void Start()
        {
            prizeFontPool = PoolManager.Pools["PrizeFont"];
        }

        public void CreatePrizeFont(int bet, bool hasBoss, long score)
        {
            // Spawns the "jiesuantexiao" prefab, which must carry a PrizeFont component.
            Transform prizeFontTrans = prizeFontPool.Spawn("jiesuantexiao");
            PrizeFont prizeFont = prizeFontTrans.GetComponent<PrizeFont>();
            prizeFont.SetInfo(bet, hasBoss, score);
            prizeFonts.Add(prizeFont);
        }

        public void DespawnPrizeFont(PrizeFont prizeFont)
        {
            prizeFontPool.Despawn(prizeFont.transform);
            prizeFonts.Remove(prizeFont);
        }

        public void DespawnAllPrizeFont()
        {
            for(int i = 0; i < prizeFonts.Count; i++)
            {
                prizeFontPool.Despawn(prizeFonts[i].transform);
            }
            // The list is cleared only after the loop, so removing entries does not shift indexes
            // while it runs.
            prizeFonts.Clear();
        }
    }
}
