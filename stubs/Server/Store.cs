// Stand-in for the servers' storage: accounts, bound phones, SMS codes and the one table, kept in memory.
namespace Server;

public class Account
{
    public string Name;
    public string Password;
    public string Phone;
    public long Uid;
    public Dictionary<string, object> Props;
}

public class Store
{
    public readonly int PhoneBindLimit = EnvInt("SERVER_PHONE_BIND_LIMIT", 3);
    public readonly object Lock = new object();
    public readonly int AccountLimit = EnvInt("SERVER_ACCOUNT_LIMIT", 100);
    public readonly TimeSpan CodeTtl = TimeSpan.FromSeconds(EnvInt("SERVER_SMS_TTL", 300));

    readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
    readonly Dictionary<string, (string code, DateTime expires)> codes = new Dictionary<string, (string, DateTime)>();
    readonly Dictionary<string, string> inbox = new Dictionary<string, string>();
    readonly Dictionary<string, int> registeredFrom = new Dictionary<string, int>();
    readonly Random random = new Random();
    long nextUid = 10001;

    static int EnvInt(string name, int def)
    {
        return int.TryParse(Environment.GetEnvironmentVariable(name), out int n) ? n : def;
    }

    public Account Find(string name)
    {
        return name != null && accounts.TryGetValue(name, out var a) ? a : null;
    }

    public List<Account> BoundTo(string phone)
    {
        return accounts.Values.Where(a => a.Phone == phone).ToList();
    }

    public bool OverLimit(string address)
    {
        return registeredFrom.GetValueOrDefault(address) >= AccountLimit;
    }

    // A new account; address counts it against the per-address limit (null for guests and channel users).
    public Account Create(string name, string password, string phone, string address, string displayName = null)
    {
        var a = new Account { Name = name, Password = password, Phone = phone, Uid = nextUid++ };
        a.Props = new Dictionary<string, object>
        {
            ["Uid"] = a.Uid, ["Name"] = displayName ?? name, ["HeadId"] = 1L, ["Level"] = 1L, ["VipLevel"] = 0L,
            ["TitleId"] = "0", ["InfoBgInUse"] = 1L, ["Gold"] = 100000L, ["Diamond"] = 100L, ["ArenaCoin"] = 0L,
            ["ArenaScore"] = 0L, ["BombCoin"] = 0L, ["BulletValue"] = 10L, ["BatteryInUse"] = 1L, ["BatterySkill"] = false,
            ["LockEnd"] = 0L, ["RookieActLeftTime"] = 0L, ["Overtaker"] = 0L,
        };
        accounts[name] = a;
        if (address != null)
        {
            registeredFrom[address] = registeredFrom.GetValueOrDefault(address) + 1;
        }
        return a;
    }

    public string IssueCode(string phone, string purpose)
    {
        string code = random.Next(0, 1000000).ToString("D6");
        codes[phone + "/" + purpose] = (code, DateTime.UtcNow + CodeTtl);
        inbox[phone] = code;
        return code;
    }

    // 0 the code matches, 5 wrong or never sent, 7 sent but expired.
    public int CheckCode(string phone, string purpose, string code)
    {
        if (!codes.TryGetValue(phone + "/" + purpose, out var c) || c.code != code)
        {
            return 5;
        }
        return DateTime.UtcNow > c.expires ? 7 : 0;
    }

    public void UseCode(string phone, string purpose)
    {
        codes.Remove(phone + "/" + purpose);
    }

    public string Inbox(string phone)
    {
        return inbox.GetValueOrDefault(phone);
    }
}
