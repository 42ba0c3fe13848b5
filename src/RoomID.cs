/// <summary>
/// Rooms are numbered from ROOM0 = 0 in the order they are declared, and ROOM_END comes last, so
/// its value (17) equals the number of rooms before it.
/// </summary>
public enum RoomID
{
    ROOM0,
    ROOM1,
    ROOM2,
    ROOM3,

    ROOM_CHOOSE_SEAT,
    ROOM_DRAGON1,
    ROOM_DRAGON2,
    ROOM_ARENA,
    ROOM_BOSS,
    ROOM_SUPREME_1,
    ROOM_SUPREME_2,
    ROOM_SUPREME_3,
    ROOM_N_BOMB,
    ROOM_N_BOMB_PRIME,
    ROOM_N_BOMB_MID,
    ROOM_N_BOMB_SENIOR,
    ROOM_NEW_DOWNLOAD,

    ROOM_END
}
