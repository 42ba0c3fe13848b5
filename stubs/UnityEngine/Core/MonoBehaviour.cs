// Stands in for UnityEngine.MonoBehaviour (messages by name, coroutines, Invoke) and the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
                throw new NullReferenceException("routine is null");
            if (!IsAlive || !m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + (m_GameObject is null ? "" : name) + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(this, routine);
            EngineHost.s_Coroutines.Add(co);
            co.Advance();
            return co;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null && routine.m_Owner == this)
                routine.m_Done = true;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in EngineHost.s_Coroutines)
                if (co.m_Owner == this)
                    co.m_Done = true;
        }

        public void Invoke(string methodName, float time)
        {
            EngineHost.s_Invokes.Add(new EngineHost.Invocation { owner = this, method = methodName, due = Time.time + time, rate = -1 });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            // A repeatRate of zero or less makes this a one-shot Invoke in this stub, because
            // RunInvokes removes entries whose rate is not positive; Unity instead throws an
            // exception for a rate that is not positive.
            EngineHost.s_Invokes.Add(new EngineHost.Invocation { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
        }

        public void CancelInvoke()
        {
            EngineHost.s_Invokes.RemoveAll(i => i.owner == this);
        }

        public void CancelInvoke(string methodName)
        {
            EngineHost.s_Invokes.RemoveAll(i => i.owner == this && i.method == methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return EngineHost.s_Invokes.Exists(i => i.owner == this && i.method == methodName);
        }
    }

    // Calls script methods by name, of any visibility, declared in the class or its bases.
    internal static class Messages
    {
        static readonly Dictionary<(Type, string, int, Type), MethodInfo> s_Cache = new Dictionary<(Type, string, int, Type), MethodInfo>();

        // With argType, the overload whose parameter takes a value of that type.
        internal static MethodInfo Find(Type type, string name, int argc, Type argType = null)
        {
            if (s_Cache.TryGetValue((type, name, argc, argType), out MethodInfo m))
                return m;
            for (Type t = type; t != null && m == null && t != typeof(Object); t = t.BaseType)
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length == argc && !mi.ContainsGenericParameters && (argType == null || mi.GetParameters()[0].ParameterType.IsAssignableFrom(argType)))
                    {
                        m = mi;
                        break;
                    }
            return s_Cache[(type, name, argc, argType)] = m;
        }

        internal static bool Has(object target, string name)
        {
            return Find(target.GetType(), name, 0) != null;
        }

        // Calls name(value) if such a method takes one argument, else name(); an exception is logged, not thrown, as the engine does.
        internal static bool Call(object target, string name, object value = null, bool withArg = false)
        {
            MethodInfo m = null;
            if (withArg || value != null)
            {
                m = Find(target.GetType(), name, 1, value == null ? null : value.GetType());
            }
            object[] args = m != null ? new[] { value } : null;
            m = m ?? Find(target.GetType(), name, 0);
            if (m == null)
                return false;
            try
            {
                object r = m.Invoke(target, args);
                if (name == "Start" && r is IEnumerator e && target is MonoBehaviour mb)
                    mb.StartCoroutine(e);
            }
            catch (TargetInvocationException e)
            {
                EngineHost.Report(e.InnerException);
            }
            return true;
        }

        internal static bool Send(GameObject go, string name, object value)
        {
            bool any = false;
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour && !c.m_Destroyed)
                    any |= Call(c, name, value);
            return any;
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done;
        internal object m_Wait;
        internal float m_Until;
        internal int m_Frame;
        internal int m_Tick;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Stack.Push(routine);
        }

        // Runs until the next yield that waits; a yielded IEnumerator (CustomYieldInstruction and WWW too) runs nested.
        internal void Advance()
        {
            while (!m_Done)
            {
                IEnumerator top = m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    EngineHost.Report(e);
                    m_Done = true;
                    return;
                }
                if (m_Done)
                    return;
                if (!moved)
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0)
                        m_Done = true;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    m_Stack.Push(nested);
                    continue;
                }
                m_Wait = y;
                m_Frame = Time.frameCount;
                m_Tick = EngineHost.s_Tick;
                if (y is WaitForSeconds w)
                    m_Until = Time.time + w.m_Seconds;
                return;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current => null;

        public bool MoveNext()
        {
            return keepWaiting;
        }

        public virtual void Reset()
        {
        }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;

        public WaitUntil(Func<bool> predicate)
        {
            m_Predicate = predicate;
        }

        public override bool keepWaiting => !m_Predicate();
    }
}
