// Stands in for the engine's Animator and ParticleSystem: plain holders of the state, parameters and play flags set on them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        string stateName;
        float time;

        internal AnimatorStateInfo(string stateName, float time)
        {
            this.stateName = stateName;
            this.time = time;
        }

        public bool IsName(string name)
        {
            return stateName == name;
        }

        // Times the state has played through; with no clips here, every state lasts one second.
        public float normalizedTime
        {
            get { return time; }
        }
    }

    public class AnimatorControllerParameter
    {
    }

    public class Animator : Behaviour
    {
        [NonSerialized]
        Dictionary<string, bool> parameters;
        string stateName;
        float stateTime;
        float stamp;
        float playSpeed = 1f;

        public float speed
        {
            get { return playSpeed; }
            set
            {
                Advance();
                playSpeed = value;
            }
        }

        public void Play(string stateName)
        {
            this.stateName = stateName;
            stateTime = 0f;
            stamp = Time.time;
        }

        /// <summary>
        /// The layerIndex is ignored, so every layer reports the one state set by Play, unlike
        /// Unity, which keeps a state per layer.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            Advance();
            return new AnimatorStateInfo(stateName, stateTime);
        }

        public void SetBool(string name, bool value)
        {
            Parameters[name] = value;
        }

        public bool GetBool(string name)
        {
            bool value;
            return Parameters.TryGetValue(name, out value) && value;
        }

        /// <summary>
        /// The trigger stays true until ResetTrigger, unlike Unity, which clears a trigger once a
        /// transition uses it; here triggers and bools share one table.
        /// </summary>
        public void SetTrigger(string name)
        {
            Parameters[name] = true;
        }

        public void ResetTrigger(string name)
        {
            Parameters[name] = false;
        }

        Dictionary<string, bool> Parameters
        {
            get { return parameters ?? (parameters = new Dictionary<string, bool>()); }
        }

        void Advance()
        {
            stateTime += (Time.time - stamp) * playSpeed;
            stamp = Time.time;
        }
    }

    public class ParticleSystem : Component
    {
        [NonSerialized]
        bool playing;

        public bool isPlaying
        {
            get { return playing; }
        }

        public void Play(bool withChildren = true)
        {
            SetPlaying(true, withChildren);
        }

        public void Stop(bool withChildren = true)
        {
            SetPlaying(false, withChildren);
        }

        void SetPlaying(bool value, bool withChildren)
        {
            playing = value;
            if (withChildren)
            {
                foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>())
                    child.playing = value;
            }
        }
    }
}
