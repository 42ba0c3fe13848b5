/*
 * Stores one synced object's properties as boxed values by name and converts them when read. A
 * missing name gives the given default, zero or an empty string. SetValue always stores and
 * reports whether the value changed, which NetObjMgr uses to decide whether to fire handlers.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 服务器同步的一个对象(玩家或桌子)的属性
/// </summary>
public class NetObject
{
    public long m_objid;
    private readonly Dictionary<string, object> m_props = new Dictionary<string, object>();

    public NetObject(long objid)
    {
        m_objid = objid;
    }

    public bool IsMain()
    {
        return NetObjMgr.Instance.GetMainRole() == this;
    }

    public object GetValue(string key)
    {
        object value;
        return m_props.TryGetValue(key, out value) ? value : null;
    }

    public short GetShort(string key, short def = 0)
    {
        object value = GetValue(key);
        // Convert.ToInt16 throws OverflowException for a stored number outside short range, for
        // example 40000.
        return value == null ? def : Convert.ToInt16(value);
    }

    public int GetInt(string key)
    {
        object value = GetValue(key);
        return value == null ? 0 : Convert.ToInt32(value);
    }

    public long GetLong(string key)
    {
        object value = GetValue(key);
        return value == null ? 0 : Convert.ToInt64(value);
    }

    public string GetString(string key)
    {
        object value = GetValue(key);
        return value == null ? string.Empty : value.ToString();
    }

    // 返回值是否有变化
    public bool SetValue(string key, object value)
    {
        object old = GetValue(key);
        m_props[key] = value;
        // object.Equals compares boxed type as well, so int 5 replacing long 5 counts as a change;
        // the first non-null value for a name always does.
        return !Equals(old, value);
    }
}
