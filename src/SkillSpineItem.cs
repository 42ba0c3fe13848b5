/*
 * Hides a skill banner when its Spine appear animation completes, through a completion callback
 * registered in Awake.
 */
using UnityEngine;
using Spine;
using Spine.Unity;

public class SkillSpineItem : MonoBehaviour
{
    void Awake()
    {
        Spine.Unity.SkeletonGraphic spine = this.transform.GetComponent<Spine.Unity.SkeletonGraphic>();
        spine.AnimationState.SetCompleteEvent(SpineAniComple);
    }

    void SpineAniComple(TrackEntry trackentry)
    {
        if (trackentry.ToString() == "appear")
        {
            Utilss.SetActive(this.transform, false);
        }
    }
}
