namespace NorvaBex.GameClient.Fish
{
    /// <summary>
    /// FishInfo.belongType. The gold boss's bubble promises the cannon skill, not a voucher, and
    /// QiPaoBehaviour hides the voucher icon for belongType 11.
    /// </summary>
    public enum BelongType
    {
        GOLD_BOSS = 11,
    }
}
