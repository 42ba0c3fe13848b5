// 运行环境, 与SuperUtils.GetRunEnviroment()的返回值比较
public static class RunEnviromentType
{
    /// <summary>
    /// The sole constant in this class, so only the editor case is named.
    /// </summary>
    public const int Editor = 0;
}
