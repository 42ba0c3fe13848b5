namespace NorvaBex.GameClient.Network
{
    // 请求消息, 由Lua编码
    public interface RequestMsgInfo
    {
    }
}
