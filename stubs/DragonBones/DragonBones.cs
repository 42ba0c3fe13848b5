// Stands in for the DragonBones Unity runtime (DragonBones): armature data, the factory, armature components and their animation state.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace DragonBones
{
    // The exported armature asset: its name and the DragonBones JSON (name, armature[].name) if supplied.
    public class UnityDragonBonesData : ScriptableObject
    {
        public string dataName;
        public TextAsset dragonBonesJSON;
    }

    public class DragonBonesData
    {
        public string name;
        public readonly List<string> armatureNames = new List<string>();
    }

    public class EventObject
    {
        public string type;
        public string name;
    }

    public class AnimationState
    {
        public string name;
        public int playTimes;
    }

    public class Animation
    {
        public AnimationState lastAnimationState { get; private set; }

        public string lastAnimationName
        {
            get { return lastAnimationState == null ? null : lastAnimationState.name; }
        }

        // playTimes: -1 the animation's own setting, 0 endless, n times.
        public AnimationState Play(string animationName = null, int playTimes = -1)
        {
            // Play only records the name and play count in this stub; nothing is animated, unlike
            // DragonBones.
            lastAnimationState = new AnimationState { name = animationName ?? lastAnimationName, playTimes = playTimes };
            return lastAnimationState;
        }
    }

    public class UnityArmatureComponent : MonoBehaviour
    {
        public string armatureName;
        public DragonBonesData dragonBonesData;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        [NonSerialized]
        Animation anim;

        public Animation animation
        {
            get { return anim ?? (anim = new Animation()); }
        }
    }

    public class UnityFactory
    {
        public static readonly UnityFactory factory = new UnityFactory();
        readonly Dictionary<string, DragonBonesData> datas = new Dictionary<string, DragonBonesData>();

        /// <summary>
        /// Only the data name and the armature names are read from the JSON. The scale and UGUI
        /// arguments are ignored, and no textures or bone data are loaded, unlike DragonBones.
        /// </summary>
        public DragonBonesData LoadData(UnityDragonBonesData data, bool isUGUI = false, float armatureScale = 0.01f, float texScale = 1.0f)
        {
            if (data == null)
                return null;
            DragonBonesData loaded = new DragonBonesData { name = data.dataName };
            if (data.dragonBonesJSON != null && !string.IsNullOrEmpty(data.dragonBonesJSON.text))
            {
                using (JsonDocument doc = JsonDocument.Parse(data.dragonBonesJSON.text))
                {
                    JsonElement e;
                    if (doc.RootElement.TryGetProperty("name", out e))
                        loaded.name = e.GetString();
                    if (doc.RootElement.TryGetProperty("armature", out e))
                        foreach (JsonElement a in e.EnumerateArray())
                            loaded.armatureNames.Add(a.GetProperty("name").GetString());
                }
            }
            DragonBonesData known;
            if (datas.TryGetValue(loaded.name, out known))
                return known;
            datas[loaded.name] = loaded;
            return loaded;
        }

        // A new GameObject (or the given one) with an UnityArmatureComponent; null if the data or armature is unknown.
        public UnityArmatureComponent BuildArmatureComponent(string armatureName, string dragonBonesName = "", string skinName = "", string textureAtlasName = "", GameObject gameObject = null, bool isUGUI = false)
        {
            DragonBonesData data;
            // An empty dragonBonesName finds only data loaded under an empty name here, whereas
            // DragonBones then searches every loaded data for the armature. The skin, atlas and
            // UGUI arguments are ignored, and no display is built.
            if (!datas.TryGetValue(dragonBonesName ?? "", out data) || data.armatureNames.Count > 0 && !data.armatureNames.Contains(armatureName))
            {
                Debug.LogWarning("Non-exist armature: " + dragonBonesName + " " + armatureName);
                return null;
            }
            if (gameObject == null)
                gameObject = new GameObject(armatureName);
            UnityArmatureComponent armature = gameObject.GetComponent<UnityArmatureComponent>();
            if (armature == null)
                armature = gameObject.AddComponent<UnityArmatureComponent>();
            armature.armatureName = armatureName;
            armature.dragonBonesData = data;
            return armature;
        }
    }
}
