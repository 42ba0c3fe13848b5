/*
 * Gives each MonoBehaviour subclass T a single shared component. On first request, Instance looks
 * for an existing T in the scene, or creates a GameObject holding a new one. It then calls Init
 * and keeps the object alive across scene loads.
 */
using UnityEngine;

// 单例模式
// 定义为MonoBehaviour加载到场景中任务对象上
public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T> {
    protected static T _instance;
    protected static bool isInstance = false;

    public static T Instance() {
        CreateInstance();
        return _instance;
    }

    private static void CreateInstance() {
        // 判断实例是否已创建
        if (null != _instance)
            isInstance = true;

        // 实例已创建,返回
        if (!isInstance) { // 创建实例
            // Outside play mode nothing is searched for or created, so Instance returns the
            // current _instance, which may be null.
            if (!Application.isPlaying) {
                return;
            }
            if (null == _instance) {
                _instance = FindObjectOfType<T>(); // 查找场景中任务匹配对象
                if (null == _instance) {
                    _instance =
                            new GameObject(typeof(T) + "").AddComponent<T>(); // 场景中未存在,自创建一个GameObject
                }
            }
            _instance.Init();
            DontDestroyOnLoad(_instance); // 防止被释放,让该管理者永时存在
            // Because isInstance is static per T and set here, later calls skip this block and
            // Init is not called again.
            isInstance = true;
        }
    }

    protected virtual void Init() { }
}
