// Stand-in for the game's servers (content/CDN, notify, account, game socket), all on 127.0.0.1.
namespace Server;

public static class Program
{
    public static void Main(string[] args)
    {
        int httpPort = Setting(args, "--http-port", "SERVER_HTTP_PORT", 18080);
        int gamePort = Setting(args, "--game-port", "SERVER_GAME_PORT", 18090);
        var store = new Store();
        var http = new HttpServer(store, Path.Combine(AppContext.BaseDirectory, "www"), httpPort, gamePort);
        var game = new GameServer(store, gamePort);
        http.Start();
        game.Start();
        Log($"content/account/notify http://127.0.0.1:{httpPort}/  game socket 127.0.0.1:{gamePort}");
        Thread.Sleep(Timeout.Infinite);
    }

    static int Setting(string[] args, string flag, string env, int def)
    {
        int i = Array.IndexOf(args, flag);
        string v = i >= 0 && i + 1 < args.Length ? args[i + 1] : Environment.GetEnvironmentVariable(env);
        return int.TryParse(v, out int n) ? n : def;
    }

    static readonly object logLock = new object();

    public static void Log(string line)
    {
        lock (logLock)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + line);
        }
    }
}
