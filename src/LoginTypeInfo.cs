/*
 * Holds four boolean flags, all false unless set.
 */
using JsonFx.Json;

public class LoginTypeInfo
{
    public bool account = false;
    public bool quick = false;
    public bool qq = false;
    public bool wx = false;
}
