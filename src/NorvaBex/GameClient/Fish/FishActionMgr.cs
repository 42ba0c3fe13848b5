/*
 * Spawns capture-bet panels from the "FishAction" pool and records them so DespawnAll can return
 * them together. Despawning a single panel also refreshes the gold display on the main role's seat
 * gun panel.
 */
using PathologicalGames;
using UnityEngine;
using System.Collections.Generic;
using System;

namespace NorvaBex.GameClient.Fish
{
    public class FishActionMgr : MB_Singleton<FishActionMgr>
    {
        private SpawnPool m_pool;
        private List<Transform> m_list = new List<Transform>();
        public long GoldDiff = 0;
        void Awake()
        {
            SetInstance(this, false);
        }
        void Start()
        {
            // The pool is looked up here in Start, so calling CreateCaptureBet before Start runs
            // finds m_pool still null.
            m_pool = PoolManager.Pools["FishAction"];
        }

        public void CreateCaptureBet(int bet, Action action)
        {
            Transform t = m_pool.Spawn(m_pool.prefabs["CaptureBetPanel"], m_pool.transform);
            m_list.Add(t);
            t.GetComponent<FishCaptureBet>().StartPlay(bet, action);
        }

        public void Despawn(Transform inst)
        {
            m_pool.Despawn(inst);
            m_list.Remove(inst);

            // A role without SeatID falls back to seat 0.
            GunMgr.Get().panelGunList[NetObjMgr.Instance.GetMainRole().GetShort("SeatID", 0)].gunUserInfo.UpdateGoldCorrect();
        }

        public void DespawnAll()
        {
            foreach (var item in m_list)
            {
                m_pool.Despawn(item);
            }
            m_list.Clear();
        }
    }
}
