// Stand-in for xLua's LuaEnv, LuaTable, LuaFunction and LuaException: a real Lua 5.4 state through KeraLua.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using KeraLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public class LuaEnv : IDisposable
    {
        public delegate byte[] CustomLoader(ref string filepath);

        internal KeraLua.Lua state;
        internal readonly ObjectTranslator translator;
        internal readonly ConcurrentQueue<int> released = new ConcurrentQueue<int>();
        readonly List<CustomLoader> loaders = new List<CustomLoader>();
        IntPtr L;

        public LuaEnv()
        {
            state = new KeraLua.Lua(true);
            state.Encoding = Encoding.UTF8;
            L = state.Handle;
            translator = new ObjectTranslator(this);
            ObjectTranslatorPool.Instance.Add(L, translator);
            translator.Init(L);
            translator.PushHelper(L, "addsearcher");
            translator.PushFunction(L, ObjectTranslator.Guard(Search));
            translator.CallHelper(L, 1, 0);
            Global = new LuaTable(RefRegistryValue((int)LuaRegistryIndex.Globals), this);
        }

        internal IntPtr Handle
        {
            get
            {
                if (state == null)
                    throw new ObjectDisposedException("LuaEnv");
                return L;
            }
        }

        public LuaTable Global { get; private set; }

        int RefRegistryValue(int index)
        {
            state.RawGetInteger(LuaRegistry.Index, index);
            return state.Ref(LuaRegistry.Index);
        }

        public object[] DoString(string chunk, string chunkName = "chunk")
        {
            return DoString(Encoding.UTF8.GetBytes(chunk), chunkName);
        }

        /// <summary>
        /// Has no environment-table argument, unlike xLua's DoString, so every chunk runs with the
        /// global table as its environment.
        /// </summary>
        public object[] DoString(byte[] chunk, string chunkName = "chunk")
        {
            int top = state.GetTop();
            if (state.LoadBuffer(chunk, chunkName) != LuaStatus.OK)
            {
                string message = LuaAPI.lua_tostring(L, -1);
                state.SetTop(top);
                throw new LuaException(message);
            }
            using (LuaFunction function = new LuaFunction(state.Ref(LuaRegistry.Index), this))
                return function.Call();
        }

        // require() asks the loaders in order; a loader returns the module's bytes (and may rewrite the path) or null.
        public void AddLoader(CustomLoader loader)
        {
            loaders.Add(loader);
        }

        int Search(IntPtr L)
        {
            string name = LuaAPI.lua_tostring(L, 1);
            foreach (CustomLoader loader in loaders)
            {
                string path = name;
                byte[] code = loader(ref path);
                if (code == null)
                    continue;
                if (KeraLua.Lua.FromIntPtr(L).LoadBuffer(code, "@" + path) != LuaStatus.OK)
                    return LuaAPI.luaL_error(L, "error loading module '" + name + "' from '" + path + "':\n" + LuaAPI.lua_tostring(L, -1));
                LuaAPI.lua_pushstring(L, path);
                return 2;
            }
            LuaAPI.lua_pushstring(L, "\n\tno such file '" + name + "' in CustomLoaders!");
            return 1;
        }

        // Releases the Lua values of LuaTable/LuaFunction objects the C# garbage collector has dropped.
        public void Tick()
        {
            int reference;
            while (state != null && released.TryDequeue(out reference))
                state.Unref(LuaRegistry.Index, reference);
        }

        /// <summary>
        /// Closes the state even while delegates made from Lua functions are still held, unlike
        /// xLua, which refuses to dispose while such C# callbacks remain.
        /// </summary>
        public void Dispose()
        {
            if (state == null)
                return;
            state.Close();
            ObjectTranslatorPool.Instance.Remove(L);
            state = null;
        }
    }

    public abstract class LuaBase : IDisposable
    {
        internal readonly int luaReference;
        protected readonly LuaEnv luaEnv;
        bool disposed;

        protected LuaBase(int reference, LuaEnv env)
        {
            luaReference = reference;
            luaEnv = env;
        }

        ~LuaBase()
        {
            if (!disposed && luaEnv.state != null)
                luaEnv.released.Enqueue(luaReference);
        }

        public virtual void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            GC.SuppressFinalize(this);
            if (luaEnv.state != null)
                luaEnv.state.Unref(LuaRegistry.Index, luaReference);
        }

        // Calls helper or this function with args under a traceback handler; results converted to resultType
        // (null: all results as objects, void: none).
        internal object[] PCall(string helper, object[] args, Type resultType)
        {
            IntPtr L = luaEnv.Handle;
            KeraLua.Lua s = KeraLua.Lua.FromIntPtr(L);
            ObjectTranslator translator = luaEnv.translator;
            int top = s.GetTop();
            translator.PushHelper(L, "traceback");
            if (helper != null)
                translator.PushHelper(L, helper);
            translator.PushRef(L, luaReference);
            foreach (object arg in args)
                translator.PushAny(L, arg);
            int nargs = args.Length + (helper != null ? 1 : 0);
            int nresults = resultType == null ? -1 : resultType == typeof(void) ? 0 : 1;
            try
            {
                if (s.PCall(nargs, nresults, top + 1) != LuaStatus.OK)
                    throw new LuaException(LuaAPI.lua_tostring(L, -1));
                object[] results = new object[s.GetTop() - top - 1];
                for (int i = 0; i < results.Length; i++)
                    results[i] = translator.GetObject(L, top + 2 + i, resultType ?? typeof(object));
                return results;
            }
            finally
            {
                s.SetTop(top);
            }
        }
    }

    public class LuaTable : LuaBase
    {
        public LuaTable(int reference, LuaEnv env) : base(reference, env)
        {
        }

        // Reads t[key] as Lua would (metatables included); a missing key gives null/default.
        public void Get<TKey, TValue>(TKey key, out TValue value)
        {
            object o = PCall("get", new object[] { key }, typeof(TValue))[0];
            value = o == null ? default(TValue) : (TValue)o;
        }

        public void Set<TKey, TValue>(TKey key, TValue value)
        {
            PCall("set", new object[] { key, value }, typeof(void));
        }
    }

    public class LuaFunction : LuaBase
    {
        public LuaFunction(int reference, LuaEnv env) : base(reference, env)
        {
        }

        public object[] Call(params object[] args)
        {
            return PCall(null, args, null);
        }

        public void Action<T1, T2>(T1 a1, T2 a2)
        {
            PCall(null, new object[] { a1, a2 }, typeof(void));
        }

        // Body of every delegate made from this function.
        internal object InvokeAs(object[] args, Type returnType)
        {
            if (returnType == typeof(void))
            {
                PCall(null, args, returnType);
                return null;
            }
            object o = PCall(null, args, returnType)[0];
            return o == null && returnType.IsValueType ? Activator.CreateInstance(returnType) : o;
        }
    }
}
