namespace NorvaBex.GameClient.Network
{
    // 服务器应答消息, 由Lua解码
    public interface ResponseMsgInfo
    {
    }
}
