namespace NorvaBex.GameClient.Network
{
    // 自定义消息, 由Lua编解码
    public interface CustomMsgInfo
    {
    }
}
