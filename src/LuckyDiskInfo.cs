// 幸运转盘的一次结果
public class LuckyDiskInfo
{
    /// <summary>
    /// Plain data for one lucky-wheel result, with no behaviour.
    /// </summary>
    public bool isBaoji;
    public long score;
    public int desType;
}
