// Stands in for UnityEngine.Object (identity, destroyed-equals-null, Instantiate as a serialized deep copy, Destroy, Find*), ScriptableObject and TextAsset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        static int s_NextId;
        int m_Id = ++s_NextId;
        string m_Name;
        internal bool m_Destroyed;
        internal bool m_DestroyPending;

        public string name
        {
            get { return this is Component c && c.m_GameObject is not null ? c.m_GameObject.m_Name : m_Name; }
            set { if (this is Component c && c.m_GameObject is not null) c.m_GameObject.m_Name = value; else m_Name = value; }
        }

        public int GetInstanceID()
        {
            return m_Id;
        }

        // A destroyed object, or a component never attached to a GameObject, compares equal to null as in the engine.
        internal virtual bool IsAlive => !m_Destroyed;

        static bool IsNull(Object o)
        {
            return o is null || !o.IsAlive;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            return xn || yn ? xn && yn : ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && IsNull(this);
        }

        public override int GetHashCode()
        {
            return m_Id;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        // ---- Destroy ----

        public static void Destroy(Object obj, float t = 0f)
        {
            if (IsNull(obj) || obj.m_DestroyPending)
                return;
            obj.m_DestroyPending = true;
            EngineHost.s_PendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        [Obsolete("use Object.Destroy instead.")]
        public static void DestroyObject(Object obj, float t = 0f)
        {
            Destroy(obj, t);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.m_GameObject;
            if (go is null)
                return;
            if (go.transform.parent is not null)
                Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects: " + go.name);
            go.m_DontDestroy = true;
        }

        // ---- Find ----

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return EngineHost.FindLive(typeof(T)).ConvertAll(o => (T)o).ToArray();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            List<Object> found = EngineHost.FindLive(typeof(T));
            return found.Count > 0 ? (T)found[0] : null;
        }

        // ---- Instantiate ----

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Clone(original, null, false, null, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Clone(original, parent, false, null, null);
        }

        static Object Clone(Object original, Transform parent, bool worldStays, Vector3? position, Quaternion? rotation)
        {
            if (IsNull(original))
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.m_GameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            if (srcGo is null)
            {
                // An asset (ScriptableObject, Material, ...): copy of its state under a new identity.
                Object copy;
                if (original is ScriptableObject)
                    CopyFields(original, copy = (Object)Activator.CreateInstance(original.GetType(), true), map, 0);
                else
                {
                    copy = (Object)original.MemberwiseClone();
                    copy.m_Id = ++s_NextId;
                    copy.m_DestroyPending = false;
                }
                copy.m_Name = original.m_Name + "(Clone)";
                return copy;
            }
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneTree(srcGo, map, pairs);
            root.m_Name = srcGo.m_Name + "(Clone)";
            foreach (KeyValuePair<Component, Component> p in pairs)
                CopyFields(p.Key, p.Value, map, 0);
            Transform t = root.transform;
            Vector3 pos = srcGo.transform.position;
            Quaternion rot = srcGo.transform.rotation;
            t.SetParentInternal(parent, -1);
            if (position.HasValue)
            {
                t.position = position.Value;
                t.rotation = rotation.Value;
            }
            else if (worldStays || parent is null)
            {
                t.position = pos;
                t.rotation = rot;
            }
            EngineHost.Refresh(root);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject dst = new GameObject(src.m_Name, src.transform.GetType(), true);
            dst.m_ActiveSelf = src.m_ActiveSelf;
            dst.layer = src.layer;
            dst.tag = src.tag;
            map[src] = dst;
            map[src.transform] = dst.transform;
            dst.transform.CopyFrom(src.transform);
            foreach (Component c in src.m_Components)
            {
                if (c is Transform)
                    continue;
                Component nc = dst.AttachNew(c.GetType());
                if (c is Behaviour b)
                    ((Behaviour)nc).m_Enabled = b.m_Enabled;
                map[c] = nc;
                pairs.Add(new KeyValuePair<Component, Component>(c, nc));
            }
            foreach (Transform child in src.transform.m_Children)
                CloneTree(child.gameObject, map, pairs).transform.SetParentInternal(dst.transform, -1);
            return dst;
        }

        // Copies the fields the engine would serialize: public or [SerializeField], not [NonSerialized], of a serializable type.
        static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth)
        {
            for (Type t = src.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true)) || !Serializable(f.FieldType))
                        continue;
                    f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
                }
        }

        static bool Serializable(Type t)
        {
            // Any value type passes this test, while Unity serializes only primitives, enums, its
            // own math types and structs marked [Serializable]; a field holding some other plain
            // struct is copied by Instantiate in this stub but not by Unity.
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType || typeof(Object).IsAssignableFrom(t))
                return true;
            if (t.IsArray)
                return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            // The element check recurses, so List<List<int>>, List<int[]> or int[][] pass and are
            // copied here, whereas Unity does not serialize nested lists or arrays of arrays.
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                return Serializable(t.GetGenericArguments()[0]);
            return t.IsClass && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t)
                && !(t.Namespace ?? "").StartsWith("System");
        }

        static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
        {
            // A null field of a [Serializable] class stays null in the copy here; Unity's
            // serializer gives such a field a new instance instead.
            if (v == null || depth > 10)
                return null;
            if (v is Object o)
                return map.TryGetValue(o, out Object m) ? m : o;
            Type t = v.GetType();
            if (t.IsValueType || v is string)
                return v;
            if (v is Array a)
            {
                Array na = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                    na.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
                return na;
            }
            if (v is IList list && t.IsGenericType)
            {
                IList nl = (IList)Activator.CreateInstance(t);
                foreach (object e in list)
                    nl.Add(CopyValue(e, map, depth + 1));
                return nl;
            }
            // The copy takes the value's runtime type, so an instance of a subclass stays a
            // subclass here; Unity serializes such a field as its declared type, and the derived
            // part is lost.
            object copy = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);
            CopyFields(v, copy, map, depth + 1);
            return copy;
        }
    }

    public class ScriptableObject : Object
    {
    }

    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;

        public TextAsset(string text)
        {
            m_Bytes = System.Text.Encoding.UTF8.GetBytes(text ?? "");
        }

        internal TextAsset(byte[] bytes)
        {
            m_Bytes = bytes;
        }

        public string text => System.Text.Encoding.UTF8.GetString(m_Bytes);
    }
}
