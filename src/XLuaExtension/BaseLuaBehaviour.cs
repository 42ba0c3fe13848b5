namespace XLuaExtension
{
    using UnityEngine;
    using XLua;

    /// <summary>
    /// exa.
    /// lua:
    ///     local go = UnityEngine.GameObject();
    ///     local collision2DLuaBehaviour = xlua_extension.Collision2DLuaBehaviour.Bind(go, self);
    /// cs:
    ///     public void Add(GameObject go) {
    ///         collision2DLuaBehaviour = Collision2DLuaBehaviour.Bind(go, self);
    ///     }
    /// </summary>
    [DisallowMultipleComponent]
    public abstract class BaseLuaBehaviour<T> : MonoBehaviour where T : BaseLuaBehaviour<T>
    {
        /// <summary>
        /// This is the Lua object the component forwards to, and every callback passes it as the
        /// first argument.
        /// </summary>
        public LuaTable self;

        /// <summary>
        /// 绑定到lua时执行的初始化方法
        /// </summary>
        public virtual void Init()
        {
        }

        /// <summary>
        /// 把继承自BaseLuaBehaviour组件绑定到gameObject上，并将Lua中继承自BaseLuaBehaviour的自己，就是self，传入
        /// </summary>
        /// <param name="go">游戏对象</param>
        /// <param name="self">lua中的自己</param>
        public static T Bind(GameObject go, LuaTable self)
        {
            T behaviour = go.AddComponent<T>();
            behaviour.self = self;
            // self is assigned before Init because each Init reads its Lua functions from it.
            behaviour.Init();
            return behaviour;
        }

        /// <summary>
        /// 移除一个gameObject上的全部继承自BaseLuaBehaviour的组件
        /// </summary>
        public static void Remove(GameObject go)
        {
            if (go == null)
                return;
            // Only components of type T are removed. Other BaseLuaBehaviour subclasses on the same
            // object stay.
            T[] behaviours = go.GetComponents<T>();
            foreach (var behaviour in behaviours)
                Remove(behaviour);
        }

        /// <summary>
        /// 移除一个指定的继承自BaseLuaBehaviour的组件
        /// </summary>
        public static void Remove(T behaviour)
        {
            if (behaviour == null)
                return;
            // Destroy only takes effect after the current frame's update, so self is cleared
            // and the component disabled first, so its frame and pointer callbacks stop at once.
            behaviour.self = null;
            behaviour.enabled = false;
            Destroy(behaviour);
        }
    }
}
