// Stand-in for the game server: one table of four seats on a TCP socket, frames of [int32 LE length of id+body][int32 LE id][protobuf body].
using System.Buffers.Binary;
using System.Net;
using System.Net.Sockets;
using Google.Protobuf;
using NorvaBex.GameClient.Fish;
using NorvaBex.GameClient.Protobuf3;

namespace Server;

public class GameServer
{
    public const int C2S_LOGIN = 1000, S2C_LOGIN = 1000, S2C_OBJ_PROPS = 1001;
    const long DeskObjId = 1;
    static readonly long[] BetLadder = { 1, 2, 5, 10, 20, 50, 100, 200, 500, 1000, 2000, 5000, 10000 };

    class Session
    {
        public NetworkStream Stream;
        public Account Account;
        public int Seat = -1;
    }

    readonly Store store;
    readonly TcpListener listener;
    readonly Session[] seats = new Session[4];
    readonly Dictionary<string, object> desk = new Dictionary<string, object>
    {
        ["Type"] = (long)EnvInt("SERVER_DESK_TYPE", 3), ["MaxBV"] = (long)EnvInt("SERVER_DESK_MAXBV", 1000),
    };

    public GameServer(Store store, int port)
    {
        this.store = store;
        listener = new TcpListener(IPAddress.Loopback, port);
    }

    static int EnvInt(string name, int def)
    {
        return int.TryParse(Environment.GetEnvironmentVariable(name), out int n) ? n : def;
    }

    public void Start()
    {
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Run(client)) { IsBackground = true }.Start();
            }
        }) { IsBackground = true }.Start();
    }

    void Run(TcpClient client)
    {
        var s = new Session { Stream = client.GetStream() };
        string who = client.Client.RemoteEndPoint.ToString();
        Program.Log("GAME connect " + who);
        try
        {
            byte[] head = new byte[4];
            while (ReadAll(s.Stream, head))
            {
                int len = BinaryPrimitives.ReadInt32LittleEndian(head);
                if (len < 4 || len > 1 << 20)
                {
                    Program.Log("GAME bad frame length " + len + " from " + who);
                    break;
                }
                byte[] frame = new byte[len];
                if (!ReadAll(s.Stream, frame))
                {
                    break;
                }
                int id = BinaryPrimitives.ReadInt32LittleEndian(frame);
                byte[] body = frame.AsSpan(4).ToArray();
                lock (store.Lock)
                {
                    Handle(s, id, body);
                }
            }
        }
        catch (Exception e) when (e is IOException || e is InvalidProtocolBufferException)
        {
            Program.Log("GAME " + who + ": " + e.Message);
        }
        lock (store.Lock)
        {
            Leave(s);
        }
        client.Close();
        Program.Log("GAME disconnect " + who);
    }

    static bool ReadAll(Stream stream, byte[] buf)
    {
        int got = 0;
        while (got < buf.Length)
        {
            int n = stream.Read(buf, got, buf.Length - got);
            if (n <= 0)
            {
                return false;
            }
            got += n;
        }
        return true;
    }

    void Handle(Session s, int id, byte[] body)
    {
        string player = s.Account == null ? "(not logged in)" : s.Account.Name;
        switch (id)
        {
            case C2S_LOGIN:
                var login = Login.Parser.ParseFrom(body);
                Program.Log("GAME recv " + id + " LOGIN " + Redact(login));
                DoLogin(s, login);
                return;
            case 3:
                var fire = Fire.Parser.ParseFrom(body);
                Program.Log("GAME recv 3 FIRE " + player + " " + fire);
                if (s.Account != null)
                {
                    long bet = (long)s.Account.Props["BulletValue"], gold = (long)s.Account.Props["Gold"];
                    if (gold >= bet)
                    {
                        Change(s, "Gold", gold - bet);
                    }
                }
                return;
            case 4:
                Program.Log("GAME recv 4 HIT_FISH " + player + " " + HitFish.Parser.ParseFrom(body));
                return;
            case 5:
            case 6:
                Program.Log("GAME recv " + id + (id == 5 ? " ADD_VALUE " : " SUB_VALUE ") + player);
                if (s.Account != null)
                {
                    Change(s, "BulletValue", NextBet((long)s.Account.Props["BulletValue"], id == 5));
                }
                return;
            case 29:
                Program.Log("GAME recv 29 USE_BATTERY_SKILL " + player + " " + UseBatterySkill.Parser.ParseFrom(body));
                return;
            case 51:
            case 74:
                Program.Log("GAME recv " + id + (id == 51 ? " USE_TINDER " : " USE_TINDER_S ") + player + " " + UseTinder.Parser.ParseFrom(body));
                return;
            case 95:
                Program.Log("GAME recv 95 FUNC_FISH_SKILL_INIT " + player + " " + FishSkillInitData.Parser.ParseFrom(body));
                return;
            case 96:
                Program.Log("GAME recv 96 FUNC_FISH_SKILL_COMMIT_DATA " + player + " " + FishSkillCommitData.Parser.ParseFrom(body));
                return;
            default:
                Program.Log("GAME recv " + id + " " + player + " body " + Convert.ToHexString(body));
                return;
        }
    }

    static string Redact(Login login)
    {
        var copy = login.Clone();
        copy.Password = new string('*', copy.Password.Length);
        return copy.ToString();
    }

    // Bets step along the ladder up to the desk's MaxBV, wrapping round at either end.
    long NextBet(long current, bool up)
    {
        var ladder = BetLadder.Where(v => v <= (long)desk["MaxBV"]).ToArray();
        int i = Array.IndexOf(ladder, current);
        if (i < 0)
        {
            return ladder[0];
        }
        return ladder[(i + (up ? 1 : ladder.Length - 1)) % ladder.Length];
    }

    void DoLogin(Session s, Login login)
    {
        int result = 0;
        Account acc = null;
        if (login.Kind == 0)
        {
            acc = store.Find(login.Account);
            result = acc == null ? 2 : acc.Password != login.Password ? 1 : 0;
        }
        else if (login.Kind == 1 && login.Account != "")
        {
            acc = store.Find("guest:" + login.Account);
            if (acc == null)
            {
                acc = store.Create("guest:" + login.Account, null, null, null);
                acc.Props["Name"] = "游客" + acc.Uid;
            }
        }
        else if (login.Kind == 2 && login.Channel >= 0 && login.Channel <= 2 && login.Account != "")
        {
            string name = new[] { "sdk:", "qq:", "wx:" }[login.Channel] + login.Account;
            acc = store.Find(name) ?? store.Create(name, null, null, null);
        }
        else
        {
            result = 4;
        }
        if (result == 0)
        {
            Leave(s);
            foreach (var other in seats.Where(o => o != null && o.Account == acc).ToList())
            {
                Leave(other);
            }
            int seat = Array.IndexOf(seats, null);
            if (seat < 0)
            {
                result = 3;
            }
            else
            {
                s.Account = acc;
                s.Seat = seat;
                seats[seat] = s;
                acc.Props["SeatID"] = (long)seat;
            }
        }
        var reply = new LoginResult { Result = result };
        if (result == 0)
        {
            reply.MainObjId = acc.Uid;
            reply.Objs.Add(Obj(DeskObjId, 2, desk, desk.Keys));
            foreach (var o in seats.Where(o => o != null))
            {
                reply.Objs.Add(Obj(o.Account.Uid, 1, o.Account.Props, o.Account.Props.Keys));
            }
        }
        Program.Log("GAME send " + S2C_LOGIN + " LOGIN_RESULT " + reply);
        Send(s, S2C_LOGIN, reply);
        if (result == 0)
        {
            Broadcast(Obj(acc.Uid, 1, acc.Props, acc.Props.Keys), s);
        }
    }

    void Leave(Session s)
    {
        if (s.Seat >= 0 && seats[s.Seat] == s)
        {
            seats[s.Seat] = null;
        }
        s.Seat = -1;
        s.Account = null;
    }

    void Change(Session s, string key, object value)
    {
        s.Account.Props[key] = value;
        var obj = Obj(s.Account.Uid, 1, s.Account.Props, new[] { key });
        Program.Log("GAME send " + S2C_OBJ_PROPS + " OBJ_PROPS " + obj);
        Broadcast(obj, null);
    }

    static NetObj Obj(long id, int kind, Dictionary<string, object> props, IEnumerable<string> keys)
    {
        var obj = new NetObj { ObjId = id, Kind = kind };
        foreach (var key in keys)
        {
            var p = new Property { Key = key };
            switch (props[key])
            {
                case long l: p.Int = l; break;
                case bool b: p.Bool = b; break;
                default: p.Str = props[key].ToString(); break;
            }
            obj.Props.Add(p);
        }
        return obj;
    }

    void Broadcast(NetObj obj, Session except)
    {
        foreach (var o in seats.Where(o => o != null && o != except))
        {
            Send(o, S2C_OBJ_PROPS, obj);
        }
    }

    static void Send(Session s, int id, IMessage msg)
    {
        byte[] body = msg.ToByteArray();
        byte[] frame = new byte[8 + body.Length];
        BinaryPrimitives.WriteInt32LittleEndian(frame, 4 + body.Length);
        BinaryPrimitives.WriteInt32LittleEndian(frame.AsSpan(4), id);
        body.CopyTo(frame, 8);
        try
        {
            s.Stream.Write(frame);
        }
        catch (IOException e)
        {
            Program.Log("GAME send failed: " + e.Message);
        }
    }
}
