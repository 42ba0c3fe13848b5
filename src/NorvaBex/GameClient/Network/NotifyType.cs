/*
 * Defines four event kinds, numbered 0 (APP_START) through 3.
 */
namespace NorvaBex.GameClient.Network
{
    // 上报给统计服务器的事件类型, 也用作短信验证码的用途; 名字即上报内容
    public enum NotifyType
    {
        APP_START,
        APP_LOGIN_START,
        PHONE_REGIST,
        PHONE_RESETPASSWORD,
    }
}
