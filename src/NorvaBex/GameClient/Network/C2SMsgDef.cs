/*
 * Client-to-server message ids, each given an explicit number that is used as its value.
 */
namespace NorvaBex.GameClient.Network
{
    public enum C2SMsgDef
    {
        C2S_FIRE = 3,
        C2S_ADD_VALUE = 5,

        /// <summary>
        /// It is declared after 5 but has the value 4, so the order of members does not set their
        /// values.
        /// </summary>
        C2S_HIT_FISH = 4,

        C2S_SUB_VALUE = 6,

        C2S_USE_BATTERY_SKILL = 29,
        C2S_LOCK_FISH = 33,

        C2S_USE_TINDER = 51,
        C2S_USE_TINDER_S = 74,

        C2S_FUNC_FISH_SKILL_INIT = 95,   // 玩法鱼击中初始化
        C2S_FUNC_FISH_SKILL_COMMIT_DATA = 96, // 玩法鱼效果上传

        C2S_SNYC_FISH_POSITIONS = 102, // 客户端发送当前鱼ID集合

        C2S_ROOKIE_ACT_EXCHANGE_ITEM = 107, // 发请求兑换小鱼雷鱼
    }
}
