/*
 * Joins two strings with string.Concat, which treats null as empty.
 */
namespace NorvaBex.GameClient
{
    public static class StringUtil
    {
        public static string Concat(string a, string b)
        {
            return string.Concat(a, b);
        }
    }
}
