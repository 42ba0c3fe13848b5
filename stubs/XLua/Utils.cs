// Stand-in for xLua's Utils: builds the metatables and class tables a wrap's __Register fills, on KeraLua.
using System;
using XLua.LuaDLL;

namespace XLua
{
    public static class Utils
    {
        public const int CLS_IDX = -4;
        public const int METHOD_IDX = -3;
        public const int GETTER_IDX = -2;
        public const int SETTER_IDX = -1;

        // Leaves [-4 instance metatable, -3 methods, -2 getters, -1 setters].
        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count,
            int getter_count, int setter_count, int type_id = -1)
        {
            // In this stub the type_id argument is ignored and type.FullName is always read, so a
            // null type throws. In xLua, when type is null, the metatable is fetched from the
            // registry by type_id.
            KeraLua.Lua s = LuaDLL.Lua.S(L);
            s.CreateTable(0, meta_count + 6);
            s.PushBoolean(true);
            s.SetField(-2, "__xobj");
            s.PushString(type.FullName);
            s.SetField(-2, "__name");
            translator.PushRef(L, translator.gcRef);
            s.SetField(-2, "__gc");
            translator.PushRef(L, translator.toStringRef);
            s.SetField(-2, "__tostring");
            if (typeof(Delegate).IsAssignableFrom(type))
            {
                translator.PushMethods(L, type, "Invoke", false);
                s.SetField(-2, "__call");
            }
            s.CreateTable(0, method_count);
            s.CreateTable(0, getter_count);
            s.CreateTable(0, setter_count);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, lua_CSFunction func)
        {
            KeraLua.Lua s = LuaDLL.Lua.S(L);
            idx = s.AbsIndex(idx);
            LuaDLL.Lua.lua_pushstring(L, name);
            ObjectTranslatorPool.Instance.Find(L).PushFunction(L, func);
            s.RawSet(idx);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string name, object obj)
        {
            KeraLua.Lua s = LuaDLL.Lua.S(L);
            idx = s.AbsIndex(idx);
            LuaDLL.Lua.lua_pushstring(L, name);
            translator.PushAny(L, obj);
            s.RawSet(idx);
        }

        // __index: methods[key] -> getters[key](obj) -> csIndexer(obj, key) -> members of the C# type by reflection;
        // __newindex: setters[key](obj, v) -> csNewIndexer(obj, key, v) -> reflection. Pops the four tables.
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer,
            lua_CSFunction csNewIndexer, Type base_type, lua_CSFunction arrayIndexer, lua_CSFunction arrayNewIndexer)
        {
            KeraLua.Lua s = LuaDLL.Lua.S(L);
            int top = s.GetTop();
            translator.PushHelper(L, "objmeta");
            for (int i = top - 3; i <= top; i++)
                s.PushCopy(i);
            translator.PushFunction(L, csIndexer);
            translator.PushFunction(L, csNewIndexer);
            translator.PushRef(L, translator.objIndexRef);
            translator.PushRef(L, translator.objNewIndexRef);
            translator.CallHelper(L, 8, 0);
            s.PushCopy(top - 3);
            translator.SetMeta(type, s.Ref(KeraLua.LuaRegistry.Index));
            s.SetTop(top - 4);
        }

        // Leaves [-4 class table, -3 class metatable, -2 static getters, -1 static setters]; CS.<ns>.<Type>(args)
        // calls creator with the class table in slot 1.
        public static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, int class_field_count,
            int static_getter_count, int static_setter_count)
        {
            KeraLua.Lua s = LuaDLL.Lua.S(L);
            s.CreateTable(0, class_field_count);
            s.CreateTable(0, 4);
            if (creator != null)
            {
                ObjectTranslatorPool.Instance.Find(L).PushFunction(L, creator);
                s.SetField(-2, "__call");
            }
            s.CreateTable(0, static_getter_count);
            s.CreateTable(0, static_setter_count);
        }

        // Publishes the class table as CS.<namespace>.<Type> (nested types under their outer class). Pops the four tables.
        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            KeraLua.Lua s = LuaDLL.Lua.S(L);
            int top = s.GetTop();
            translator.PushHelper(L, "clsinit");
            for (int i = top - 3; i <= top; i++)
                s.PushCopy(i);
            translator.PushClassFallbacks(L, type);
            translator.Push(L, type);
            translator.CallHelper(L, 7, 0);
            s.PushCopy(top - 3);
            translator.SetClass(type, s.Ref(KeraLua.LuaRegistry.Index));
            s.SetTop(top - 4);
        }
    }
}
