// Stand-in for the content/CDN server, the notify server and the account server, over HTTP on 127.0.0.1.
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Web;

namespace Server;

public class HttpServer
{
    readonly Store store;
    readonly string www;
    readonly HttpListener listener = new HttpListener();
    readonly int port, gamePort;

    public HttpServer(Store store, string www, int port, int gamePort)
    {
        this.store = store;
        this.www = Path.GetFullPath(www);
        this.port = port;
        this.gamePort = gamePort;
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
    }

    public void Start()
    {
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                var ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }) { IsBackground = true }.Start();
    }

    void Serve(HttpListenerContext ctx)
    {
        var req = ctx.Request;
        string path = req.Url.AbsolutePath;
        try
        {
            if (req.HttpMethod == "POST")
            {
                string body = new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd();
                var form = HttpUtility.ParseQueryString(body);
                string data = form["data"];
                Program.Log("HTTP POST " + path + " " + (data ?? body));
                JsonObject args = null;
                try
                {
                    args = data == null ? null : JsonNode.Parse(data) as JsonObject;
                }
                catch (System.Text.Json.JsonException)
                {
                }
                int? result = Post(path, args ?? new JsonObject(), req.RemoteEndPoint.Address.ToString());
                if (result == null)
                {
                    Reply(ctx, 404, "text/plain", "not found");
                    return;
                }
                Program.Log("HTTP POST " + path + " -> result " + result);
                Reply(ctx, 200, "application/json", "{\"result\":" + result + "}");
                return;
            }
            Program.Log("HTTP GET " + req.Url.PathAndQuery);
            if (path == "/sms/inbox")
            {
                string code;
                lock (store.Lock)
                {
                    code = store.Inbox(req.QueryString["phone"]);
                }
                if (code == null)
                {
                    Reply(ctx, 404, "text/plain", "no message");
                }
                else
                {
                    Reply(ctx, 200, "application/json", "{\"phone\":\"" + req.QueryString["phone"] + "\",\"code\":\"" + code + "\"}");
                }
                return;
            }
            string file = Path.GetFullPath(Path.Combine(www, Uri.UnescapeDataString(path).TrimStart('/')));
            if (!file.StartsWith(www + Path.DirectorySeparatorChar) || !File.Exists(file))
            {
                Program.Log("HTTP GET " + path + " -> 404");
                Reply(ctx, 404, "text/plain", "not found");
                return;
            }
            byte[] bytes = File.ReadAllBytes(file);
            if (Path.GetFileName(file) == "serverlist.json")
            {
                // The server list names the ports this server listens on.
                bytes = Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(bytes).Replace("{httpPort}", port.ToString()).Replace("{gamePort}", gamePort.ToString()));
            }
            ctx.Response.StatusCode = 200;
            ctx.Response.ContentType = ContentType(file);
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes);
            ctx.Response.Close();
        }
        catch (Exception e)
        {
            Program.Log("HTTP " + path + " failed: " + e.Message);
            try
            {
                Reply(ctx, 500, "text/plain", e.Message);
            }
            catch
            {
            }
        }
    }

    static string ContentType(string file)
    {
        switch (Path.GetExtension(file))
        {
            case ".json": return "application/json; charset=utf-8";
            case ".html": return "text/html; charset=utf-8";
            case ".txt": case ".ftxt": return "text/plain; charset=utf-8";
            default: return "application/octet-stream";
        }
    }

    static void Reply(HttpListenerContext ctx, int status, string type, string text)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        ctx.Response.StatusCode = status;
        ctx.Response.ContentType = type + (type.Contains("charset") ? "" : "; charset=utf-8");
        ctx.Response.ContentLength64 = bytes.Length;
        ctx.Response.OutputStream.Write(bytes);
        ctx.Response.Close();
    }

    static string Str(JsonObject args, string key)
    {
        var node = args[key];
        return node == null ? null : node.ToString();
    }

    // The answer's result code for a POST, computed from its data; null for an unknown path.
    int? Post(string path, JsonObject args, string address)
    {
        lock (store.Lock)
        {
            switch (path)
            {
                case "/statistics/operation":
                    return Str(args, "type") == null ? 1 : 0;
                case "/account/getSmsCode":
                    return SmsCode(Str(args, "phone"), Str(args, "type"));
                case "/account/phoneRegByAuthCode":
                    return PhoneRegister(args, address);
                case "/account/forgetPassword":
                    return ForgetPassword(args);
                case "/account/register":
                    return Register(Str(args, "account"), Str(args, "PW"), address);
                default:
                    return null;
            }
        }
    }

    int SmsCode(string phone, string purpose)
    {
        if (string.IsNullOrEmpty(phone) || (purpose != "PHONE_REGIST" && purpose != "PHONE_RESETPASSWORD"))
        {
            return 1;
        }
        if (purpose == "PHONE_RESETPASSWORD" && store.BoundTo(phone).Count == 0)
        {
            return -1;
        }
        Program.Log("SMS to " + phone + ": code " + store.IssueCode(phone, purpose) + " (" + purpose + ")");
        return 0;
    }

    // 0 ok, 2 account (or phone) taken, 3 phone bound to too many accounts, 5 wrong code, 6 too many accounts, 7 code expired.
    int PhoneRegister(JsonObject args, string address)
    {
        string phone = Str(args, "phone");
        string pw = Str(args, "PW");
        string account = Str(args, "accountNumber");
        if (string.IsNullOrEmpty(account))
        {
            account = phone;
        }
        if (string.IsNullOrEmpty(phone) || string.IsNullOrEmpty(pw))
        {
            return 1;
        }
        if (store.Find(account) != null)
        {
            return 2;
        }
        if (store.BoundTo(phone).Count >= store.PhoneBindLimit)
        {
            return 3;
        }
        int check = store.CheckCode(phone, "PHONE_REGIST", Str(args, "messageCode"));
        if (check != 0)
        {
            return check;
        }
        if (store.OverLimit(address))
        {
            return 6;
        }
        store.UseCode(phone, "PHONE_REGIST");
        store.Create(account, pw, phone, address);
        return 0;
    }

    // 0 ok, -1 phone bound to no account, 5 wrong code, 6 password refused (6-16 printable ASCII characters), 7 code expired.
    int ForgetPassword(JsonObject args)
    {
        string phone = Str(args, "phone") ?? Str(args, "accountNumber");
        string pw = Str(args, "password");
        var bound = store.BoundTo(phone);
        if (bound.Count == 0)
        {
            return -1;
        }
        if (string.IsNullOrEmpty(pw) || pw.Length < 6 || pw.Length > 16 || pw.Any(c => c <= ' ' || c > '~'))
        {
            return 6;
        }
        int check = store.CheckCode(phone, "PHONE_RESETPASSWORD", Str(args, "messageCode"));
        if (check != 0)
        {
            return check;
        }
        store.UseCode(phone, "PHONE_RESETPASSWORD");
        foreach (var a in bound)
        {
            a.Password = pw;
        }
        return 0;
    }

    // 0 ok, 1 name or password empty, 2 name taken, 6 too many accounts.
    int Register(string account, string pw, string address)
    {
        if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(pw))
        {
            return 1;
        }
        if (store.Find(account) != null)
        {
            return 2;
        }
        if (store.OverLimit(address))
        {
            return 6;
        }
        store.Create(account, pw, null, address);
        return 0;
    }
}
