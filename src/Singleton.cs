// 单例类,继承此类只用创建此类的实例
public class Singleton<T> where T : new() {
    public static T Instance() {
        return SingletonCreator.instance;
    }

    public static T Get() {
        return Instance();
    }

    public static T GetInstance() {
        return Instance();
    }

    private class SingletonCreator {
        internal static readonly T instance = new T();

        /// <summary>
        /// The explicit static constructor stops beforefieldinit, so instance is built only when
        /// Instance, Get or GetInstance first runs.
        /// </summary>
        static SingletonCreator() {}
    }
}
