/*
 * Static helpers exposed to Lua through the XLua attribute. They cover null and type checks,
 * component lookup by type name, vibration, a blocking web download, the address of an active
 * network interface, formatting, character checks and date arithmetic. The methods share no state.
 */
using System;
using UnityEngine;
using XLua;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

[LuaCallCSharp(GenFlag.No)]
public static class SuperUtils
{
    public static bool IsNull(object obj)
    {
        return obj == null;
    }

    /// <summary>
    /// Unlike IsNull, this == is UnityEngine.Object's overload, so a destroyed but still referenced
    /// object also reports true.
    /// </summary>
    public static bool IsNullUnity(UnityEngine.Object target)
    {
        return target == null;
    }

    public static string GetTypeName(object obj)
    {
        if (obj == null)
        {
            return "Null";
        }
        return obj.GetType().Name;
    }

    public static UnityEngine.Component GetComponent(GameObject go, string type)
    {
        Component component = go.GetComponent(type);
        // Unity's overloaded == treats a destroyed component as null, so callers get a plain null
        // reference in that case.
        if (component == null)
            return null;
        return component;
    }

    public static UnityEngine.Component GetComponent(RectTransform rt, string type)
    {
        Component component = rt.GetComponent(type);
        if (component == null)
            return null;
        return component;
    }

    public static int GetRunEnviroment() {
        return 1;
    }

    public static void Shock()
    {
        Handheld.Vibrate();
    }


    public static string GetKeFuMessage(string url)
    {
        using WebClient MyWebClient = new WebClient();
        // DownloadData blocks the calling thread until the whole response arrives, and network
        // errors reach the caller as exceptions.
        MyWebClient.Credentials = CredentialCache.DefaultCredentials;

        Byte[] pageData = MyWebClient.DownloadData(url); //从指定网站下载数据
        
        return System.Text.Encoding.UTF8.GetString(pageData);
    }



    /// <summary>
    /// 通过Unity3d获取移动平台的Mac地址
    /// </summary>
    public static string getMacAdress()
    {
        string mac = string.Empty;
        System.Net.NetworkInformation.NetworkInterface[] nis = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
        foreach (System.Net.NetworkInformation.NetworkInterface ni in nis)
        {
            // The first interface that is up with a non-empty, non-zero address wins; otherwise
            // the last address read, possibly all zeros, or an empty string is returned.
            if (ni.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up)
            {
                mac = ni.GetPhysicalAddress().ToString();
                if (mac != string.Empty && mac != "000000000000")
                {
                    return mac;
                }
            }
        }
        return mac;
    }

    public static byte[] GetUtf8Bytes(string str)
    {
        return System.Text.Encoding.UTF8.GetBytes(str);
    }

    public static string getCombinedStr(string str, string[] _params)
    {
        // A FormatException, such as "{2}" with only two parameters, yields an empty string;
        // "{0}-{1}" with ["a","b"] gives "a-b".
        try
        {
            return System.String.Format(str, _params);
        }
        catch (System.Exception)
        {
            return "";
        }
    }

    /// <summary>
    /// 过滤文字中的数字类型字符，只保留数字
    /// </summary>
    public static string getNumberFromStr(string str)
    {
        // Every run of non-digit characters is removed, so "a1b23" becomes "123".
        return System.Text.RegularExpressions.Regex.Replace(str, "[^0-9]+", string.Empty);
    }

    /// <summary>
    /// 通过ASCII码的范围判帐号的 (0~127)"~"(32~126)
    /// </summary>
    public static bool checkStrJustContainChinese(string str)
    {
        // Returns false at the first character with code 127 or lower, so any all-non-ASCII
        // string, and the empty string, gives true.
        for (int i = 0; i < str.Length; i++)
        {
            if (str[i] <= 127)
                return false;//只要满足一个条件即不为中文
        }
        return true;//全部满足才是中文
    }
    /// <summary>
    /// 检测账号在非敏感字符范围内只包含数字和字母的
    /// </summary>
    public static bool IsDigitOrLetter(string str)
    {
        // The pattern is case-insensitive and anchored, so the whole string must be one or more
        // ASCII letters or digits; an empty string fails.
        if (Regex.IsMatch(str, "(?i)^[0-9a-z]+$"))
        {
            return true;
        }
        else
            return false;
    }

    public static bool CheckCidInfo(string cid)
    {
        // Matches exactly 18 characters: a nonzero digit and five digits, a year starting 18, 19,
        // 2 or 3, a month 01 to 12, a day pattern, three digits, then a digit or X in either case.
        Regex reg = new Regex(@"^[1-9]\d{5}(18|19|([23]\d))\d{2}((0[1-9])|(10|11|12))(([0-2][1-9])|10|20|30|31)\d{3}[0-9Xx]$");
        Match m = reg.Match(cid);
        if (!m.Success)
        {
            return false;
        }
        return true;
    }


    /// <summary>
    /// 获取时间戳，用于解决iOS、WIN缓存漏洞
    /// </summary>
    public static int GetTimeStamp(System.DateTime dt)
    {
        // The result is whole seconds since this fixed start point; Convert.ToInt32 rounds the
        // double and throws OverflowException outside int range.
        System.DateTime start_dt = new System.DateTime(1970, 1, 1, 8, 0, 0);
        //使用时间差的方法去计算时间戳
        return System.Convert.ToInt32((dt - start_dt).TotalSeconds);
    }

    /// <summary>
    /// 给定时间是星期几
    /// </summary>
    public static int GetDayOfWeek(System.DateTime t)
    {
        System.DayOfWeek dow = t.DayOfWeek;
        int iDOW = 0;
        // Maps the Sunday-first enum to 1 for Monday through 7 for Sunday; the default case leaves
        // 0.
        switch (dow) {
            case System.DayOfWeek.Sunday:
                iDOW = 7;
                break;
            case System.DayOfWeek.Monday:
                iDOW = 1;
                break;
            case System.DayOfWeek.Tuesday:
                iDOW = 2;
                break;
            case System.DayOfWeek.Wednesday:
                iDOW = 3;
                break;
            case System.DayOfWeek.Thursday:
                iDOW = 4;
                break;
            case System.DayOfWeek.Friday:
                iDOW = 5;
                break;
            case System.DayOfWeek.Saturday:
                iDOW = 6;
                break;
            default:
                break;

        }

        return iDOW;
    }


}
