using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using PathologicalGames;
using UnityEngine;

namespace NorvaBex.GameClient.Fish
{
    /// <summary>
    /// Spawns the effects of the "Effect" pool by type and takes them back when they end.
    /// </summary>
    public class EffectMgr : MB_Singleton<EffectMgr>
    {
        static Dictionary<EffectType, string> effectPrefabDic = new Dictionary<EffectType, string>
        {
            { EffectType.EFFECT_HEDAN_BOM, "HeDanBom" },
            { EffectType.EFFECT_TONGBAOGUI_HITFISH, "TongBaoGuiHitFish" },
            { EffectType.EFFECT_TONGBAOGUI_PENGZHUANG, "TongBaoGuiPengZhuang" },
            { EffectType.EFFECT_ROBBIT_YAN, "RobbitYan" },
            { EffectType.EFFECT_ROBBIT_BOMB, "RobbitBomb" },
        };

        SpawnPool effectPool;

        void Awake()
        {
            SetInstance(this, false);
        }

        void Start()
        {
            effectPool = PoolManager.Pools["Effect"];
        }

        Transform SpawnEffect(EffectType type)
        {
            Transform prefab = effectPool.prefabs[effectPrefabDic[type]];
            return effectPool.Spawn(prefab, effectPool.transform);
        }

        /// <summary>
        /// The effect is placed at pos and hides itself (Effect.SetInfo).
        /// </summary>
        public void CreateEffect(Vector3 pos, EffectType type)
        {
            SpawnEffect(type).GetComponent<Effect>().SetInfo(pos);
        }

        public void DespawnEffect(Transform effect)
        {
            effectPool.Despawn(effect);
        }

        /// <summary>
        /// 兔子炮: smoke where the cannon leaves, the rabbit appears at targetPos and attacks, and
        /// its carrot bomb lands there (the blast hits fish only for the local player's rabbit).
        /// </summary>
        public IEnumerator CreateRobbitYan(Vector3 startPos, Vector3 targetPos, GunBehaviour gun, bool mine)
        {
            CreateEffect(startPos, EffectType.EFFECT_ROBBIT_YAN);
            yield return new WaitForSeconds(0.5f);
            gun.InstantiateRobbitCannon(3, targetPos);
            yield return new WaitForSeconds(1f);
            gun.StartCoroutine(gun.RobbitFashe());
            Transform bomb = SpawnEffect(EffectType.EFFECT_ROBBIT_BOMB);
            bomb.position = targetPos;
            string posInfo = targetPos.x.ToString(CultureInfo.InvariantCulture) + "," + targetPos.y.ToString(CultureInfo.InvariantCulture);
            bomb.GetComponent<RobbitBomb>().StartAni(mine, posInfo);
        }
    }
}
