using UnityEngine;

/// <summary>
/// 漏斗统计: 原生统计SDK的桥接, 事件只记日志.
/// </summary>
public class GameAnalytics : Singleton<GameAnalytics>
{
    public void Event(string label)
    {
        Debug.Log("GameAnalytics.Event " + label);
    }
}
