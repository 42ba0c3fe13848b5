/*
 * Aliases two fish-skill client-to-server message ids under shorter names.
 */
namespace NorvaBex.GameClient.Network
{
    // 玩法鱼技能的消息号
    public enum CMDFish
    {
        FishSkillInitData = C2SMsgDef.C2S_FUNC_FISH_SKILL_INIT,
        FishSkillComputData = C2SMsgDef.C2S_FUNC_FISH_SKILL_COMMIT_DATA,
    }
}
