namespace NorvaBex.GameClient
{
    // 发布环境: 正式服, 外网测试服, 内网测试服
    public enum PublishEnv
    {
        ONLINE,
        WAN,
        LAN,
    }
}
