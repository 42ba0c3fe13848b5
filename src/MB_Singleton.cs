/*
 * Keeps one static instance per T; SetInstance overwrites it and, by default, keeps its object
 * across scene loads. Get returns null before that.
 */
using UnityEngine;

// 场景中的单例, 由子类在Awake/Start中调用SetInstance注册自己
public class MB_Singleton<T> : MonoBehaviour where T : MB_Singleton<T>
{
    private static T _instance;

    public static T Get()
    {
        return _instance;
    }

    public static void SetInstance(T inst, bool dontDestroy = true)
    {
        _instance = inst;
        if (dontDestroy && inst != null)
        {
            DontDestroyOnLoad(inst.gameObject);
        }
    }
}
