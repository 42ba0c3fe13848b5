/*
 * Two Inspector context-menu actions: one gathers every active armature component in the loaded
 * scenes, and the other moves each gathered component to the "UIDialog" sorting layer.
 */
using DragonBones;
using UnityEngine;

public class Test01 : MonoBehaviour
{
    public UnityArmatureComponent[] fishes;

    [ContextMenu("GetFishes")]
    public void GetFishes()
    {
        fishes = FindObjectsOfType<UnityArmatureComponent>();
    }

    [ContextMenu("SetLayer")]
    void SetLayer()
    {
        foreach (var fish in fishes)
        {
            fish.sortingLayerName = "UIDialog";
        }
    }
}
