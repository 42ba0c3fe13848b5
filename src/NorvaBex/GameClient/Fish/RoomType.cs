namespace NorvaBex.GameClient.Fish
{
    /// <summary>
    /// The desk's "Type", numbered as RoomID (7 arena, 8 boss, 12-15 bomb crab).
    /// </summary>
    public enum RoomType
    {
        MGRoom = 6,     // RoomID.ROOM_DRAGON2
        MonRoom = 8,    // RoomID.ROOM_BOSS: no voucher drops there (DropAwardPanel)
    }
}
