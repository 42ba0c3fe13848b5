/*
 * Shows a skill's Spine banner: Play maps the skill id to a prefab path, loads and caches the
 * prefab on first use, spawns it from the Effect pool under this object and plays its appear
 * animation, and a coroutine returns it to the pool after two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using static NorvaBex.GameClient.Context;
using PathologicalGames;
using UnityEngine;

public class SkillName : MonoBehaviour
{

    private GunBehaviour gunBehaviour;
    private SpawnPool effectPool;
    private static Dictionary<string, string> skillImagePathDic;
    private Dictionary<string, GameObject> skillItemDic = new Dictionary<string, GameObject>();
    private Transform effectPoolRoot;
    /// <summary>
    /// Six skill ids are known; any other id makes Play log an error and return.
    /// </summary>
    static SkillName()
    {
        skillImagePathDic = new Dictionary<string, string>();
        skillImagePathDic.Add("skill_summon", "Assets/DevHere/Prefabs/UI/Skill/SkillSpine_01.prefab");
        skillImagePathDic.Add("skill_double", "Assets/DevHere/Prefabs/UI/Skill/SkillSpine_02.prefab");
        skillImagePathDic.Add("skill_speed", "Assets/DevHere/Prefabs/UI/Skill/SkillSpine_03.prefab");
        skillImagePathDic.Add("skill_rage", "Assets/DevHere/Prefabs/UI/Skill/SkillSpine_04.prefab");
        skillImagePathDic.Add("skill_frozen", "Assets/DevHere/Prefabs/UI/Skill/SkillSpine_05.prefab");
        skillImagePathDic.Add("skill_lock", "Assets/DevHere/Prefabs/UI/Skill/SkillSpine_06.prefab");
    }

    public void Play(string skillId, GunBehaviour gunBehaviour)
    {
        // The pool is fetched lazily; until an Effect pool exists Play does nothing.
        if (effectPool == null)
        {
            if (!PoolManager.Pools.ContainsKey("Effect"))
                return;
            effectPool = PoolManager.Pools["Effect"];
            effectPoolRoot = effectPool.transform;
        }
        // Moving to the last sibling draws this banner above its UI siblings.
        this.transform.SetAsLastSibling();
        if (!skillImagePathDic.ContainsKey(skillId))
        {
            Debug.LogError("Can not find skill: " + skillId);
            return;
        }
        this.gunBehaviour = gunBehaviour;

        // Loaded prefabs are cached per instance, so each skill id is loaded once.
        if (!skillItemDic.ContainsKey(skillId))
        {
            GameObject go = Game.Loader.LoadAsset<GameObject>(skillImagePathDic[skillId], false);
            skillItemDic.Add(skillId, go);
        }
        Transform tf = effectPool.Spawn(skillItemDic[skillId].transform, this.transform);
        tf.localScale = new Vector3(0.9f, 0.9f, 1.0f);
        tf.localPosition = new Vector3(0, 0, 0);
        Utilss.SetActive(tf, true);
        Spine.Unity.SkeletonGraphic spine = tf.GetComponent<Spine.Unity.SkeletonGraphic>();
        spine.AnimationState.SetAnimation(0, "appear", false);
        StartCoroutine(SpineAniComple(tf));
    }

    IEnumerator SpineAniComple(Transform tf)
    {
        yield return new WaitForSeconds(2.0f);
        // Reparenting to the pool root first keeps the despawned instance from staying under this
        // UI object.
        tf.SetParent(effectPoolRoot);
        PoolManager.Pools["Effect"].Despawn(tf);
    }
}
