namespace NorvaBex.GameClient.Fish
{
    /// <summary>
    /// The effects EffectMgr spawns from the "Effect" pool.
    /// </summary>
    public enum EffectType
    {
        EFFECT_HEDAN_BOM,               // 核弹爆炸
        EFFECT_TONGBAOGUI_HITFISH,      // 铜宝龟子弹击中鱼
        EFFECT_TONGBAOGUI_PENGZHUANG,   // 铜宝龟子弹碰撞
        EFFECT_ROBBIT_YAN,              // 兔子出场烟雾
        EFFECT_ROBBIT_BOMB,             // 兔子萝卜爆炸
    }
}
