// Stand-in for xLua's ObjectTranslator/ObjectTranslatorPool: moves C# values to and from the Lua stack, reaches unwrapped types by reflection (KeraLua).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using XLua.LuaDLL;
using LuaType = KeraLua.LuaType;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        public static readonly ObjectTranslatorPool Instance = new ObjectTranslatorPool();

        readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();
        IntPtr lastL;
        ObjectTranslator last;

        // One translator for the main state and every coroutine thread of it.
        public ObjectTranslator Find(IntPtr L)
        {
            if (L == lastL && last != null)
                return last;
            ObjectTranslator translator;
            if (translators.TryGetValue(L, out translator))
            {
                lastL = L;
                last = translator;
                return translator;
            }
            translators.TryGetValue(KeraLua.Lua.FromIntPtr(L).MainThread.Handle, out translator);
            return translator;
        }

        internal void Add(IntPtr L, ObjectTranslator translator)
        {
            translators[L] = translator;
        }

        internal void Remove(IntPtr L)
        {
            translators.Remove(L);
            lastL = IntPtr.Zero;
            last = null;
        }
    }

    public class ObjectTranslator
    {
        // Wrapped types: type -> its wrap's __Register. A type found here gets the wrap's metatable and class
        // table the first time it is pushed or named as CS.<ns>.<Type>; any other type is reached by reflection.
        public static readonly Dictionary<Type, Action<IntPtr>> WrapRegistrations = new Dictionary<Type, Action<IntPtr>>();

        const string Bootstrap = @"
local rawimport = ...
local box = {}
local function check(...)
    local e = box[1]
    if e ~= nil then
        box[1] = nil
        error(e, 0)
    end
    return ...
end
local function wrap(f)
    return function(...) return check(f(...)) end
end
local import = wrap(rawimport)
local function ns(path)
    return setmetatable({}, {__index = function(t, k)
        if type(k) ~= 'string' then return nil end
        local full = path and path .. '.' .. k or k
        local v = import(full)
        if v == nil then v = ns(full) end
        rawset(t, k, v)
        return v
    end})
end
CS = ns(nil)
function typeof(cls)
    local m = getmetatable(cls)
    return m and m.__xtype
end
local H = {box = box, wrap = wrap, cache = setmetatable({}, {__mode = 'v'}), fnmap = {}}
function H.objmeta(meta, methods, getters, setters, csidx, csnewidx, ridx, rnewidx)
    meta.__index = function(o, k)
        local v = methods[k]
        if v ~= nil then return v end
        v = getters[k]
        if v ~= nil then return v(o) end
        if csidx then
            local ok, r = csidx(o, k)
            if ok then return r end
        end
        local r, keep = ridx(o, k)
        if keep then methods[k] = r end
        return r
    end
    meta.__newindex = function(o, k, v)
        local s = setters[k]
        if s ~= nil then return s(o, v) end
        if csnewidx and csnewidx(o, k, v) then return end
        return rnewidx(o, k, v)
    end
end
function H.clsinit(cls, meta, sget, sset, ridx, rnewidx, t)
    meta.__index = function(c, k)
        local g = sget[k]
        if g ~= nil then return g() end
        local r, keep = ridx(k)
        if keep then rawset(c, k, r) end
        return r
    end
    meta.__newindex = function(c, k, v)
        local s = sset[k]
        if s ~= nil then return s(v) end
        return rnewidx(k, v)
    end
    meta.__xtype = t
    setmetatable(cls, meta)
end
function H.get(t, k) return t[k] end
function H.set(t, k, v) t[k] = v end
function H.traceback(e) return debug.traceback(tostring(e), 2) end
function H.addsearcher(f) table.insert(package.searchers, 2, f) end
return H";

        class Member
        {
            public FieldInfo Field;
            public PropertyInfo Prop;
            public int FnRef;
            public Type Nested;
        }

        class IdentityComparer : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b)
            {
                return a is Enum ? a.Equals(b) : ReferenceEquals(a, b);
            }

            public int GetHashCode(object o)
            {
                return o is Enum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
            }
        }

        static readonly MethodInfo InvokeAsMethod = typeof(LuaFunction).GetMethod("InvokeAs", BindingFlags.Instance | BindingFlags.NonPublic);

        readonly LuaEnv env;
        readonly List<object> objs = new List<object>();
        readonly Stack<int> freeSlots = new Stack<int>();
        readonly Dictionary<object, int> handles = new Dictionary<object, int>(new IdentityComparer());
        readonly Dictionary<Type, int> metas = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();
        readonly HashSet<Type> wrapped = new HashSet<Type>();
        readonly Dictionary<(Type, string, bool), Member> members = new Dictionary<(Type, string, bool), Member>();
        readonly Dictionary<int, LuaFunction> bridges = new Dictionary<int, LuaFunction>();
        readonly Dictionary<(int, Type), Delegate> delegates = new Dictionary<(int, Type), Delegate>();
        readonly List<KeraLua.LuaFunction> rooted = new List<KeraLua.LuaFunction>();
        int helpersRef, wrapRef, boxRef, cacheRef, fnmapRef;
        internal int gcRef, toStringRef, objIndexRef, objNewIndexRef;

        internal ObjectTranslator(LuaEnv env)
        {
            this.env = env;
        }

        static KeraLua.Lua S(IntPtr L)
        {
            return LuaAPI.S(L);
        }

        internal void Init(IntPtr L)
        {
            KeraLua.Lua s = S(L);
            KeraLua.LuaFunction import = new KeraLua.LuaFunction(Guard(Import));
            rooted.Add(import);
            if (s.LoadBuffer(Encoding.UTF8.GetBytes(Bootstrap), "=xlua") != KeraLua.LuaStatus.OK)
                throw new LuaException(LuaAPI.lua_tostring(L, -1));
            s.PushCFunction(import);
            CallHelper(L, 1, 1);
            helpersRef = s.Ref(KeraLua.LuaRegistry.Index);
            wrapRef = HelperRef(L, "wrap");
            boxRef = HelperRef(L, "box");
            cacheRef = HelperRef(L, "cache");
            fnmapRef = HelperRef(L, "fnmap");
            gcRef = FunctionRef(L, Guard(Collect));
            toStringRef = FunctionRef(L, Guard(ToStr));
            objIndexRef = FunctionRef(L, Guard(ObjIndex));
            objNewIndexRef = FunctionRef(L, Guard(ObjNewIndex));
        }

        int HelperRef(IntPtr L, string name)
        {
            PushHelper(L, name);
            return S(L).Ref(KeraLua.LuaRegistry.Index);
        }

        int FunctionRef(IntPtr L, lua_CSFunction fn)
        {
            PushFunction(L, fn);
            return S(L).Ref(KeraLua.LuaRegistry.Index);
        }

        internal void PushRef(IntPtr L, int reference)
        {
            S(L).RawGetInteger(KeraLua.LuaRegistry.Index, reference);
        }

        internal void PushHelper(IntPtr L, string name)
        {
            PushRef(L, helpersRef);
            S(L).GetField(-1, name);
            S(L).Remove(-2);
        }

        internal void CallHelper(IntPtr L, int nargs, int nresults)
        {
            KeraLua.Lua s = S(L);
            if (s.PCall(nargs, nresults, 0) != KeraLua.LuaStatus.OK)
            {
                string message = LuaAPI.lua_tostring(L, -1);
                s.Pop(1);
                throw new LuaException(message);
            }
        }

        // Each C# function reaches Lua inside a Lua trampoline that raises a recorded luaL_error once the C# frame is gone.
        internal void PushFunction(IntPtr L, lua_CSFunction fn)
        {
            KeraLua.Lua s = S(L);
            if (fn == null)
            {
                s.PushNil();
                return;
            }
            KeraLua.LuaFunction native = new KeraLua.LuaFunction(fn);
            rooted.Add(native);
            PushRef(L, wrapRef);
            s.PushCFunction(native);
            CallHelper(L, 1, 1);
        }

        internal void SetPendingError(IntPtr L, string message)
        {
            PushRef(L, boxRef);
            LuaAPI.lua_pushstring(L, message);
            S(L).RawSetInteger(-2, 1);
            S(L).Pop(1);
        }

        internal static lua_CSFunction Guard(Func<IntPtr, int> body)
        {
            return L =>
            {
                try
                {
                    return body(L);
                }
                catch (Exception e)
                {
                    if (e is TargetInvocationException && e.InnerException != null)
                        e = e.InnerException;
                    return LuaAPI.luaL_error(L, "c# exception:" + e);
                }
            };
        }

        internal void SetMeta(Type type, int reference)
        {
            metas[type] = reference;
        }

        internal void SetClass(Type type, int reference)
        {
            classes[type] = reference;
        }

        bool RunWrap(IntPtr L, Type type)
        {
            Action<IntPtr> register;
            if (wrapped.Contains(type) || !WrapRegistrations.TryGetValue(type, out register))
                return false;
            wrapped.Add(type);
            register(L);
            return true;
        }

        int GetMeta(IntPtr L, Type type)
        {
            int reference;
            if (metas.TryGetValue(type, out reference) || RunWrap(L, type) && metas.TryGetValue(type, out reference))
                return reference;
            Utils.BeginObjectRegister(type, L, this, 0, 0, 0, 0);
            Utils.EndObjectRegister(type, L, this, null, null, null, null, null);
            return metas[type];
        }

        internal void PushClass(IntPtr L, Type type)
        {
            int reference;
            if (!classes.TryGetValue(type, out reference) && !(RunWrap(L, type) && classes.TryGetValue(type, out reference)))
            {
                lua_CSFunction creator = null;
                if (!type.IsAbstract && !type.IsInterface && !typeof(Delegate).IsAssignableFrom(type))
                {
                    MethodBase[] ctors = type.GetConstructors();
                    creator = Guard(l => Invoke(l, ctors, 2, false, type.FullName + " constructor", type.IsValueType ? type : null));
                }
                Utils.BeginClassRegister(type, L, creator, 0, 0, 0);
                Utils.EndClassRegister(type, L, this);
                reference = classes[type];
            }
            PushRef(L, reference);
        }

        internal void PushClassFallbacks(IntPtr L, Type type)
        {
            PushFunction(L, Guard(l => ClassIndex(l, type)));
            PushFunction(L, Guard(l => ClassNewIndex(l, type)));
        }

        int Import(IntPtr L)
        {
            string name = LuaAPI.lua_tostring(L, 1);
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(name, false);
                if (type != null)
                {
                    PushClass(L, type);
                    return 1;
                }
            }
            return 0;
        }

        int Handle(IntPtr L, int idx)
        {
            KeraLua.Lua s = S(L);
            if (s.Type(idx) != LuaType.UserData || s.GetMetaField(idx, "__xobj") == LuaType.Nil)
                return -1;
            s.Pop(1);
            return Marshal.ReadInt32(s.ToUserData(idx));
        }

        public object FastGetCSObj(IntPtr L, int idx)
        {
            int h = Handle(L, idx);
            return h >= 0 && h < objs.Count ? objs[h] : null;
        }

        int Collect(IntPtr L)
        {
            int h = Marshal.ReadInt32(S(L).ToUserData(1));
            object o = objs[h];
            int current;
            if (o != null && handles.TryGetValue(o, out current) && current == h)
                handles.Remove(o);
            objs[h] = null;
            freeSlots.Push(h);
            return 0;
        }

        int ToStr(IntPtr L)
        {
            object o = FastGetCSObj(L, 1);
            LuaAPI.lua_pushstring(L, o == null ? "null" : o.ToString());
            return 1;
        }

        public void PushAny(IntPtr L, object o)
        {
            Push(L, o);
        }

        // Primitives become numbers/booleans, string and byte[] Lua strings, LuaTable/LuaFunction their Lua value;
        // anything else a userdata (the same userdata for the same object, and for the same enum value).
        public void Push(IntPtr L, object o)
        {
            KeraLua.Lua s = S(L);
            switch (o)
            {
                case null:
                    s.PushNil();
                    return;
                case bool b:
                    s.PushBoolean(b);
                    return;
                case string str:
                    LuaAPI.lua_pushstring(L, str);
                    return;
                case byte[] bytes:
                    s.PushBuffer(bytes);
                    return;
                case float f:
                    s.PushNumber(f);
                    return;
                case double d:
                    s.PushNumber(d);
                    return;
                // A decimal becomes a plain Lua number, so any precision beyond a double is lost,
                // unlike xLua, which keeps a decimal exact in a packed userdata.
                case decimal m:
                    s.PushNumber((double)m);
                    return;
                case IntPtr p:
                    s.PushLightUserData(p);
                    return;
                case LuaBase lb:
                    PushRef(L, lb.luaReference);
                    return;
            }
            Type type = o.GetType();
            if (type.IsPrimitive)
            {
                s.PushInteger(Convert.ToInt64(o));
                return;
            }
            bool cache = !type.IsValueType || type.IsEnum;
            int h;
            if (cache && handles.TryGetValue(o, out h))
            {
                PushRef(L, cacheRef);
                if (s.RawGetInteger(-1, h) != LuaType.Nil)
                {
                    s.Remove(-2);
                    return;
                }
                s.Pop(2);
            }
            int meta = GetMeta(L, type);
            h = freeSlots.Count > 0 ? freeSlots.Pop() : objs.Count;
            if (h == objs.Count)
                objs.Add(o);
            else
                objs[h] = o;
            Marshal.WriteInt32(s.NewUserData(4), h);
            PushRef(L, meta);
            s.SetMetaTable(-2);
            if (cache)
            {
                handles[o] = h;
                PushRef(L, cacheRef);
                s.PushCopy(-2);
                s.RawSetInteger(-2, h);
                s.Pop(1);
            }
        }

        // Writes a struct changed by a ref argument back into the Lua value it came from.
        public void Update(IntPtr L, int idx, object value)
        {
            KeraLua.Lua s = S(L);
            idx = s.AbsIndex(idx);
            int h = Handle(L, idx);
            if (h >= 0)
                objs[h] = value;
            else if (s.Type(idx) == LuaType.Table)
                foreach (FieldInfo f in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    LuaAPI.lua_pushstring(L, f.Name);
                    PushAny(L, f.GetValue(value));
                    s.RawSet(idx);
                }
        }

        static bool IsStruct(Type t)
        {
            return t.IsValueType && !t.IsPrimitive && !t.IsEnum && t != typeof(decimal);
        }

        static bool IsIntegral(Type t)
        {
            return t.IsPrimitive && t != typeof(float) && t != typeof(double) && t != typeof(bool);
        }

        public bool Assignable<T>(IntPtr L, int idx)
        {
            return Check(L, idx, typeof(T));
        }

        bool Check(IntPtr L, int idx, Type t)
        {
            if (t.IsByRef)
                t = t.GetElementType();
            if (t == typeof(object))
                return true;
            Type under = Nullable.GetUnderlyingType(t);
            switch (S(L).Type(idx))
            {
                case LuaType.None:
                case LuaType.Nil:
                    return !t.IsValueType || under != null;
                case LuaType.Boolean:
                    return (under ?? t) == typeof(bool);
                case LuaType.Number:
                    t = under ?? t;
                    return t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr) && t != typeof(UIntPtr) || t.IsEnum || t == typeof(decimal);
                case LuaType.String:
                    return t == typeof(string) || t == typeof(byte[]);
                case LuaType.Table:
                    return t == typeof(LuaTable) || IsStruct(under ?? t);
                case LuaType.Function:
                    return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t) && !t.IsAbstract;
                case LuaType.UserData:
                    return t.IsInstanceOfType(FastGetCSObj(L, idx));
                case LuaType.LightUserData:
                    return t == typeof(IntPtr);
            }
            return false;
        }

        public void Get<T>(IntPtr L, int idx, out T v)
        {
            object o = GetObject(L, idx, typeof(T));
            if (o == null && typeof(T).IsValueType && Nullable.GetUnderlyingType(typeof(T)) == null)
                throw new InvalidCastException("#" + idx + " is nil, " + typeof(T) + " expected");
            v = (T)o;
        }

        int RefAt(IntPtr L, int idx)
        {
            S(L).PushCopy(idx);
            return S(L).Ref(KeraLua.LuaRegistry.Index);
        }

        public object GetObject(IntPtr L, int idx, Type t)
        {
            KeraLua.Lua s = S(L);
            idx = s.AbsIndex(idx);
            if (t.IsByRef)
                t = t.GetElementType();
            t = Nullable.GetUnderlyingType(t) ?? t;
            bool any = t == typeof(object);
            LuaType lt = s.Type(idx);
            switch (lt)
            {
                case LuaType.None:
                case LuaType.Nil:
                    return null;
                case LuaType.Boolean:
                    if (any || t == typeof(bool))
                        return s.ToBoolean(idx);
                    break;
                case LuaType.Number:
                    if (any)
                        return s.IsInteger(idx) ? (object)s.ToInteger(idx) : s.ToNumber(idx);
                    long integer = s.IsInteger(idx) ? s.ToInteger(idx) : (long)s.ToNumber(idx);
                    if (t.IsEnum)
                        return Enum.ToObject(t, integer);
                    if (IsIntegral(t))
                        return Convert.ChangeType(integer, t);
                    if (t.IsPrimitive || t == typeof(decimal))
                        return Convert.ChangeType(s.ToNumber(idx), t);
                    break;
                case LuaType.String:
                    if (t == typeof(byte[]))
                        return s.ToBuffer(idx, false);
                    if (any || t == typeof(string))
                        return LuaAPI.lua_tostring(L, idx);
                    if (t.IsEnum)
                        return Enum.Parse(t, LuaAPI.lua_tostring(L, idx));
                    break;
                case LuaType.Table:
                    if (any || t == typeof(LuaTable))
                        return new LuaTable(RefAt(L, idx), env);
                    if (t.IsArray)
                    {
                        Type et = t.GetElementType();
                        Array array = Array.CreateInstance(et, s.RawLen(idx));
                        for (int i = 0; i < array.Length; i++)
                        {
                            s.RawGetInteger(idx, i + 1);
                            array.SetValue(GetObject(L, -1, et), i);
                            s.Pop(1);
                        }
                        return array;
                    }
                    if (IsStruct(t))
                        return TableToStruct(L, idx, t);
                    break;
                case LuaType.Function:
                    if (any || t == typeof(LuaFunction))
                        return new LuaFunction(RefAt(L, idx), env);
                    if (typeof(Delegate).IsAssignableFrom(t))
                        return GetDelegate(L, idx, t);
                    break;
                case LuaType.UserData:
                    object o = FastGetCSObj(L, idx);
                    if (o != null && t.IsInstanceOfType(o))
                        return o;
                    break;
                case LuaType.LightUserData:
                    if (any || t == typeof(IntPtr))
                        return s.ToUserData(idx);
                    break;
            }
            throw new InvalidCastException("can't convert lua " + lt.ToString().ToLower() + " at #" + idx + " to " + t);
        }

        object TableToStruct(IntPtr L, int idx, Type t)
        {
            KeraLua.Lua s = S(L);
            object o = Activator.CreateInstance(t);
            foreach (MemberInfo m in t.GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                FieldInfo f = m as FieldInfo;
                PropertyInfo p = m as PropertyInfo;
                if (f == null && (p == null || !p.CanWrite || p.GetIndexParameters().Length > 0))
                    continue;
                LuaAPI.lua_pushstring(L, m.Name);
                if (s.RawGet(idx) != LuaType.Nil)
                {
                    if (f != null)
                        f.SetValue(o, GetObject(L, -1, f.FieldType));
                    else
                        p.SetValue(o, GetObject(L, -1, p.PropertyType));
                }
                s.Pop(1);
            }
            return o;
        }

        public T GetDelegate<T>(IntPtr L, int idx) where T : class
        {
            return GetDelegate(L, idx, typeof(T)) as T;
        }

        // A Lua function becomes a delegate of any type; the same function gives the same delegate per type.
        Delegate GetDelegate(IntPtr L, int idx, Type type)
        {
            KeraLua.Lua s = S(L);
            idx = s.AbsIndex(idx);
            if (s.Type(idx) != LuaType.Function)
            {
                Delegate own = FastGetCSObj(L, idx) as Delegate;
                return type.IsInstanceOfType(own) ? own : null;
            }
            int reference;
            PushRef(L, fnmapRef);
            s.PushCopy(idx);
            if (s.RawGet(-2) == LuaType.Number)
            {
                reference = (int)s.ToInteger(-1);
                s.Pop(2);
            }
            else
            {
                s.Pop(1);
                reference = RefAt(L, idx);
                s.PushCopy(idx);
                s.PushInteger(reference);
                s.RawSet(-3);
                s.Pop(1);
                bridges[reference] = new LuaFunction(reference, env);
            }
            Delegate d;
            if (!delegates.TryGetValue((reference, type), out d))
                delegates[(reference, type)] = d = MakeDelegate(bridges[reference], type);
            return d;
        }

        /// <summary>
        /// Compiles a bridge for any delegate type at run time, unlike xLua outside the editor,
        /// which can only bridge delegate types that its generated code lists under CSharpCallLua.
        /// </summary>
        static Delegate MakeDelegate(LuaFunction function, Type type)
        {
            MethodInfo invoke = type.GetMethod("Invoke");
            ParameterExpression[] ps = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression call = Expression.Call(Expression.Constant(function), InvokeAsMethod,
                Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))),
                Expression.Constant(invoke.ReturnType, typeof(Type)));
            Expression body = invoke.ReturnType == typeof(void) ? call : Expression.Convert(call, invoke.ReturnType);
            return Expression.Lambda(type, body, ps).Compile();
        }

        // ---- reflection access to types without a wrap ----

        static int Depth(Type t)
        {
            int d = 0;
            for (; t != null; t = t.BaseType)
                d++;
            return d;
        }

        Member FindMember(IntPtr L, Type type, string name, bool isStatic)
        {
            Member m;
            if (members.TryGetValue((type, name, isStatic), out m))
                return m;
            BindingFlags flags = BindingFlags.Public | (isStatic ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
            MemberInfo[] all = type.GetMember(name, flags);
            if (all.Any(x => x is MethodInfo))
            {
                m = new Member();
                PushMethods(L, type, name, isStatic);
                m.FnRef = S(L).Ref(KeraLua.LuaRegistry.Index);
            }
            else
            {
                MemberInfo data = all.Where(x => x is FieldInfo || x is EventInfo || x is PropertyInfo p && p.GetIndexParameters().Length == 0)
                    .OrderByDescending(x => Depth(x.DeclaringType)).FirstOrDefault();
                if (data is EventInfo e)
                    m = new Member { FnRef = FunctionRef(L, Guard(l => Event(l, e, isStatic))) };
                else if (data != null)
                    m = new Member { Field = data as FieldInfo, Prop = data as PropertyInfo };
                else if (isStatic && type.GetNestedType(name) != null)
                    m = new Member { Nested = type.GetNestedType(name) };
            }
            members[(type, name, isStatic)] = m;
            return m;
        }

        internal void PushMethods(IntPtr L, Type type, string name, bool isStatic)
        {
            BindingFlags flags = BindingFlags.Public | (isStatic ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
            MethodBase[] methods = type.GetMember(name, MemberTypes.Method, flags).Cast<MethodBase>().Where(x => !x.ContainsGenericParameters).ToArray();
            string full = type.FullName + "." + name;
            PushFunction(L, Guard(l => Invoke(l, methods, isStatic ? 1 : 2, !isStatic, full, null)));
        }

        int Event(IntPtr L, EventInfo e, bool isStatic)
        {
            int b = isStatic ? 1 : 2;
            object target = isStatic ? null : FastGetCSObj(L, 1);
            Delegate d = GetDelegate(L, b + 1, e.EventHandlerType);
            if (d == null)
                return LuaAPI.luaL_error(L, "#" + (b + 1) + " need " + e.EventHandlerType + "!");
            if (LuaAPI.xlua_is_eq_str(L, b, "+"))
                e.AddEventHandler(target, d);
            else if (LuaAPI.xlua_is_eq_str(L, b, "-"))
                e.RemoveEventHandler(target, d);
            else
                return LuaAPI.luaL_error(L, "invalid arguments to " + e.DeclaringType + "." + e.Name + "!");
            return 0;
        }

        int Match(IntPtr L, int idx, Type t)
        {
            if (t.IsByRef)
                t = t.GetElementType();
            if (!Check(L, idx, t))
                return -1;
            if (t == typeof(object))
                return 1;
            KeraLua.Lua s = S(L);
            if (s.Type(idx) == LuaType.Number)
                return s.IsInteger(idx) ? (IsIntegral(t) ? 3 : 2) : (IsIntegral(t) ? 1 : 3);
            if (s.Type(idx) == LuaType.UserData)
                return FastGetCSObj(L, idx).GetType() == t ? 3 : 2;
            return 2;
        }

        static bool IsParams(ParameterInfo p)
        {
            return p.ParameterType.IsArray && p.IsDefined(typeof(ParamArrayAttribute), false);
        }

        int Score(IntPtr L, ParameterInfo[] ps, int first, int top)
        {
            int li = first, score = 1;
            foreach (ParameterInfo p in ps)
            {
                if (p.IsOut && p.ParameterType.IsByRef)
                    continue;
                if (IsParams(p))
                {
                    for (; li <= top; li++)
                    {
                        int c = Match(L, li, p.ParameterType.GetElementType());
                        if (c < 0)
                            return -1;
                        score += c;
                    }
                    continue;
                }
                if (li > top)
                {
                    if (!p.HasDefaultValue)
                        return -1;
                    continue;
                }
                int m = Match(L, li++, p.ParameterType);
                if (m < 0)
                    return -1;
                score += m;
            }
            return li > top ? score : -1;
        }

        // Picks the overload by argument count and types, converts, calls, and returns the result then out/ref values.
        int Invoke(IntPtr L, MethodBase[] methods, int first, bool hasSelf, string name, Type valueType)
        {
            int top = LuaAPI.lua_gettop(L);
            object self = null;
            if (hasSelf && (self = FastGetCSObj(L, 1)) == null)
                return LuaAPI.luaL_error(L, "invalid self for " + name + ", call it with ':'");
            MethodBase best = null;
            int bestScore = -1;
            foreach (MethodBase m in methods)
            {
                int score = Score(L, m.GetParameters(), first, top);
                if (score > bestScore)
                {
                    best = m;
                    bestScore = score;
                }
            }
            if (best == null)
            {
                if (valueType != null && top < first)
                {
                    Push(L, Activator.CreateInstance(valueType));
                    return 1;
                }
                return LuaAPI.luaL_error(L, "invalid arguments to " + name + "!");
            }
            ParameterInfo[] ps = best.GetParameters();
            object[] args = new object[ps.Length];
            int[] from = new int[ps.Length];
            int li = first;
            for (int i = 0; i < ps.Length; i++)
            {
                ParameterInfo p = ps[i];
                if (p.IsOut && p.ParameterType.IsByRef)
                    continue;
                if (IsParams(p))
                {
                    Type et = p.ParameterType.GetElementType();
                    Array rest = Array.CreateInstance(et, Math.Max(0, top - li + 1));
                    for (int j = 0; li <= top; j++, li++)
                        rest.SetValue(GetObject(L, li, et), j);
                    args[i] = rest;
                }
                else if (li > top)
                    args[i] = p.DefaultValue;
                else
                {
                    from[i] = li;
                    args[i] = GetObject(L, li++, p.ParameterType);
                }
            }
            ConstructorInfo ctor = best as ConstructorInfo;
            object ret = ctor != null ? ctor.Invoke(args) : best.Invoke(self, args);
            int n = 0;
            if (ctor != null || ((MethodInfo)best).ReturnType != typeof(void))
            {
                PushAny(L, ret);
                n++;
            }
            for (int i = 0; i < ps.Length; i++)
                if (ps[i].ParameterType.IsByRef)
                {
                    PushAny(L, args[i]);
                    n++;
                    if (from[i] > 0 && args[i] != null && IsStruct(args[i].GetType()))
                        Update(L, from[i], args[i]);
                }
            return n;
        }

        void SetMember(IntPtr L, Member m, object target, int idx)
        {
            if (m.Field != null)
                m.Field.SetValue(target, GetObject(L, idx, m.Field.FieldType));
            else
                m.Prop.SetValue(target, GetObject(L, idx, m.Prop.PropertyType));
        }

        // Returns (value) or (function, true) when the value may be cached in the methods/class table.
        int ObjIndex(IntPtr L)
        {
            object o = FastGetCSObj(L, 1);
            if (o == null)
                return 0;
            if (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)
            {
                Member m = FindMember(L, o.GetType(), LuaAPI.lua_tostring(L, 2), false);
                if (m != null && m.FnRef != 0)
                {
                    PushRef(L, m.FnRef);
                    LuaAPI.lua_pushboolean(L, true);
                    return 2;
                }
                if (m != null)
                {
                    PushAny(L, m.Field != null ? m.Field.GetValue(o) : m.Prop.GetValue(o));
                    return 1;
                }
            }
            return Indexer(L, o, false);
        }

        int ObjNewIndex(IntPtr L)
        {
            object o = FastGetCSObj(L, 1);
            if (o == null)
                return LuaAPI.luaL_error(L, "invalid self to set a member of");
            if (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)
            {
                Member m = FindMember(L, o.GetType(), LuaAPI.lua_tostring(L, 2), false);
                if (m != null && m.FnRef == 0)
                {
                    SetMember(L, m, o, 3);
                    return 0;
                }
            }
            return Indexer(L, o, true);
        }

        // obj[i] on arrays (0-based), and a one-parameter indexer (lists, dictionaries) for other keys.
        int Indexer(IntPtr L, object o, bool set)
        {
            Array array = o as Array;
            if (array != null && LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
            {
                int i = LuaAPI.xlua_tointeger(L, 2);
                if (!set)
                {
                    PushAny(L, array.GetValue(i));
                    return 1;
                }
                array.SetValue(GetObject(L, 3, o.GetType().GetElementType()), i);
                return 0;
            }
            PropertyInfo indexer = o.GetType().GetProperties().FirstOrDefault(p => p.GetIndexParameters().Length == 1 && Check(L, 2, p.GetIndexParameters()[0].ParameterType));
            if (indexer == null)
                return set ? LuaAPI.luaL_error(L, "no such member '" + LuaAPI.lua_tostring(L, 2) + "' in " + o.GetType()) : 0;
            object[] key = { GetObject(L, 2, indexer.GetIndexParameters()[0].ParameterType) };
            if (set)
            {
                indexer.SetValue(o, GetObject(L, 3, indexer.PropertyType), key);
                return 0;
            }
            try
            {
                PushAny(L, indexer.GetValue(o, key));
                return 1;
            }
            catch (TargetInvocationException e) when (e.InnerException is KeyNotFoundException || e.InnerException is ArgumentOutOfRangeException)
            {
                return 0;
            }
        }

        int ClassIndex(IntPtr L, Type type)
        {
            Member m = LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING ? FindMember(L, type, LuaAPI.lua_tostring(L, 1), true) : null;
            if (m == null)
                return 0;
            if (m.Nested != null || m.FnRef != 0)
            {
                if (m.Nested != null)
                    PushClass(L, m.Nested);
                else
                    PushRef(L, m.FnRef);
                LuaAPI.lua_pushboolean(L, true);
                return 2;
            }
            PushAny(L, m.Field != null ? m.Field.GetValue(null) : m.Prop.GetValue(null));
            return 1;
        }

        int ClassNewIndex(IntPtr L, Type type)
        {
            Member m = LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING ? FindMember(L, type, LuaAPI.lua_tostring(L, 1), true) : null;
            if (m == null || m.Field == null && m.Prop == null)
                return LuaAPI.luaL_error(L, "no static field or property '" + LuaAPI.lua_tostring(L, 1) + "' in " + type);
            SetMember(L, m, null, 2);
            return 0;
        }
    }
}
