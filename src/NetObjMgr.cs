/*
 * Keeps every server object by id, remembers the main role and the desk, and fires callbacks keyed
 * by property name. Reset replaces all objects after login, and Sync then adds or updates one
 * object per message. A handler runs only when SetValue reports that the value changed. Handlers
 * for one name are chained into a single multicast delegate, so all of them run in registration
 * order.
 */
using System;
using System.Collections.Generic;
using NorvaBex.GameClient.Protobuf3;

/// <summary>
/// 游戏服发来的对象(主角, 同桌玩家, 桌子); 属性变化时调用按属性名注册的回调(对象, 属性名)
/// </summary>
public class NetObjMgr
{
    /// <summary>
    /// A synced object of this kind becomes the desk; a later one replaces it.
    /// </summary>
    private const int KIND_DESK = 2;

    private static readonly NetObjMgr s_instance = new NetObjMgr();
    public static NetObjMgr Instance { get { return s_instance; } }

    private readonly Dictionary<long, NetObject> m_objs = new Dictionary<long, NetObject>();
    private readonly Dictionary<string, Action<NetObject, string>> m_handlers = new Dictionary<string, Action<NetObject, string>>();
    private NetObject m_mainRole;
    private NetObject m_desk;

    public NetObject GetMainRole()
    {
        return m_mainRole;
    }

    public NetObject GetDesk()
    {
        return m_desk;
    }

    public void RegProChanged(string prop, Action<NetObject, string> handler)
    {
        Action<NetObject, string> old;
        m_handlers.TryGetValue(prop, out old);
        // TryGetValue leaves old null when the name is new, and null plus a delegate is just that
        // delegate, so the first registration needs no special case. Registering the same handler
        // twice makes it run twice.
        m_handlers[prop] = old + handler;
    }

    public void UnReg(string prop, Action<NetObject, string> handler)
    {
        Action<NetObject, string> old;
        if (!m_handlers.TryGetValue(prop, out old))
        {
            return;
        }
        old -= handler;
        // Removing the last handler drops the key, so the dictionary never holds a null delegate.
        if (old == null)
        {
            m_handlers.Remove(prop);
        }
        else
        {
            m_handlers[prop] = old;
        }
    }

    // 登录成功: 换成服务器给出的对象
    public void Reset(long mainObjId, IEnumerable<NetObj> objs)
    {
        // Clearing also forgets the desk, so GetDesk returns null until an object of the desk kind
        // is synced.
        m_objs.Clear();
        m_desk = null;
        // The main role is created before syncing, so a synced object with the same id updates it
        // rather than replacing it, and IsMain holds for it.
        m_mainRole = new NetObject(mainObjId);
        m_objs[mainObjId] = m_mainRole;
        foreach (NetObj obj in objs)
        {
            Sync(obj);
        }
    }

    // 新对象或属性变化
    public void Sync(NetObj msg)
    {
        NetObject obj;
        if (!m_objs.TryGetValue(msg.ObjId, out obj))
        {
            obj = new NetObject(msg.ObjId);
            m_objs[msg.ObjId] = obj;
        }
        if (msg.Kind == KIND_DESK)
        {
            m_desk = obj;
        }
        foreach (Property p in msg.Props)
        {
            // Int and Bool cases are boxed as such; anything else is taken from Str.
            object value = p.ValueCase == Property.ValueOneofCase.Int ? p.Int : p.ValueCase == Property.ValueOneofCase.Bool ? (object)p.Bool : p.Str;
            Action<NetObject, string> handler;
            // The value is stored in every case, but the named handler runs only on a change;
            // resending the same value is silent.
            if (obj.SetValue(p.Key, value) && m_handlers.TryGetValue(p.Key, out handler))
            {
                handler(obj, p.Key);
            }
        }
    }
}
