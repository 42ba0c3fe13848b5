namespace NorvaBex.GameClient
{
    // 游戏运行时的上下文: 资源配置, 加载器, 包管理, Lua
    public class Context
    {
        public static GameContext Game = new GameContext();
    }
}
