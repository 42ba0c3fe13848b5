namespace NorvaBex.GameClient
{
    // 资源更新的平台, 决定服务器上的平台目录: ios, android, 其余为win
    public enum UpdateType
    {
        iOS,
        Android,
        Windows,
    }
}
