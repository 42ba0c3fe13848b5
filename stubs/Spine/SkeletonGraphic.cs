// Stands in for Spine's UI renderer (Spine.Unity.SkeletonGraphic): holds the AnimationState and steps it each frame.
using System;
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonGraphic : MonoBehaviour
    {
        [NonSerialized]
        AnimationState state;

        public AnimationState AnimationState
        {
            get { return state ?? (state = new AnimationState()); }
        }

        void Update()
        {
            if (state != null)
                state.Update(Time.deltaTime);
        }
    }
}
