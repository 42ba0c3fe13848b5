namespace NorvaBex.GameClient.Network
{
    public enum S2CMsgDef
    {
        /// <summary>
        /// Starts at 0, so default(S2CMsgDef) reads as S2C_OUT_FISH.
        /// </summary>
        S2C_OUT_FISH = 0, // 服务器发出的鱼
        S2C_FISH_DEAD = 1, // 服务器反馈鱼死亡确认
        S2C_SYNC_FIRE = 3, // 服务器发出的其他玩家的发射的子弹
        S2C_FORMATION = 4, // 服务器发出的鱼阵

        S2C_SYNC_BATTERY_SKILL = 12, // 服务器同步其他玩家开启技能

        S2C_ON_USE_BOMB = 22, // 使用炸弹了

        S2C_SKILL_FISH_DEAD = 29, // 技能鱼死了

        S2C_ON_USE_TINDER = 30,  // 使用火种
        S2C_START_TINDER = 42, // 火种开始引藏
        /// <summary>
        /// Same name as client code 95; numbering is separate per direction.
        /// </summary>
        S2C_FUNC_FISH_SKILL_INIT = 60,    //玩法鱼击中初始化
        S2C_FUNC_FISH_SKILL_RESULT = 61,  //玩法鱼效果结果
        S2C_SNYC_FISH_POSITIONS = 62, // 服务器发送当前鱼位置
        S2C_SKILL_FROEN_OVER_MSG = 63, // 服务器发送当前技能定身结束
    }
}
