// Part of the UnityEngine stand-in's physics: remembers overlapping collider pairs between frames and sends OnTrigger*/OnCollision* Enter, Stay and Exit.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    internal sealed class Contact<TC> where TC : Component
    {
        public readonly TC A, B;
        public readonly bool Trigger;

        public Contact(TC a, TC b, bool trigger)
        {
            bool swap = a.GetInstanceID() > b.GetInstanceID();
            A = swap ? b : a;
            B = swap ? a : b;
            Trigger = trigger;
        }

        // The nearest body of type T on the object or a parent, as the engine attaches colliders to bodies.
        internal static T Attached<T>(Transform transform) where T : Component
        {
            for (Transform t = transform; t is not null; t = t.parent)
            {
                T rb = t.GetComponent<T>();
                if (rb is not null) return rb;
            }
            return null;
        }

        long Key { get { return ((long)A.GetInstanceID() << 32) | (uint)B.GetInstanceID(); } }

        // Sends to the collider's object and, if the body sits elsewhere, to the body's object, as the engine does.
        static void Send(TC self, TC other, bool trigger, string phase, string suffix, Func<TC, TC, bool, object> arg, Func<TC, Component> body)
        {
            if (self == null || self.gameObject == null) return;
            string name = (trigger ? "OnTrigger" : "OnCollision") + phase + suffix;
            object a = arg(self, other, trigger);
            self.gameObject.SendMessage(name, a, SendMessageOptions.DontRequireReceiver);
            Component rb = body(self);
            if (rb != null && rb.gameObject != self.gameObject) rb.gameObject.SendMessage(name, a, SendMessageOptions.DontRequireReceiver);
        }

        public static void Update(Dictionary<long, Contact<TC>> state, List<Contact<TC>> now, string suffix, Func<TC, TC, bool, object> arg, Func<TC, Component> body)
        {
            List<KeyValuePair<Contact<TC>, string>> events = new List<KeyValuePair<Contact<TC>, string>>();
            HashSet<long> seen = new HashSet<long>();
            foreach (Contact<TC> c in now)
            {
                seen.Add(c.Key);
                bool stay = state.TryGetValue(c.Key, out Contact<TC> old) && old.Trigger == c.Trigger;
                if (old != null && !stay) events.Add(new KeyValuePair<Contact<TC>, string>(old, "Exit"));
                events.Add(new KeyValuePair<Contact<TC>, string>(c, stay ? "Stay" : "Enter"));
                state[c.Key] = c;
            }
            foreach (KeyValuePair<long, Contact<TC>> kv in new List<KeyValuePair<long, Contact<TC>>>(state))
                if (!seen.Contains(kv.Key))
                {
                    events.Add(new KeyValuePair<Contact<TC>, string>(kv.Value, "Exit"));
                    state.Remove(kv.Key);
                }
            foreach (KeyValuePair<Contact<TC>, string> e in events)
            {
                Send(e.Key.A, e.Key.B, e.Key.Trigger, e.Value, suffix, arg, body);
                Send(e.Key.B, e.Key.A, e.Key.Trigger, e.Value, suffix, arg, body);
            }
        }
    }
}
