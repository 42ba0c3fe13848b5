/*
 * Starts test server processes on loopback and lets tests drive their account HTTP endpoints.
 * StandInServer picks two free ports, runs Server.dll under dotnet with those ports and optional
 * environment overrides, gathers every stdout and stderr line into a locked log, and blocks until
 * that log reports the game socket. ServerFixture starts two such servers once for the "server"
 * collection and registers a phone on the strict one before any test runs. Disposing kills both
 * process trees.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;
using Xunit;

namespace GameClient.Tests
{
    // One stand-in server process (stubs/Server, built by the test project's reference) on free loopback ports; its log is kept.
    public sealed class StandInServer : IDisposable
    {
        /// <summary>
        /// One client shared by every instance for the SMS inbox and account calls.
        /// </summary>
        static readonly HttpClient s_http = new HttpClient();
        readonly Process m_process;
        /// <summary>
        /// Filled from the process's asynchronous reader callbacks, so every read and write locks
        /// it; Log hands out a copy.
        /// </summary>
        readonly List<string> m_log = new List<string>();

        public int HttpPort { get; }
        public int GamePort { get; }
        public string Url { get { return "http://127.0.0.1:" + HttpPort + "/"; } }

        public StandInServer(params (string, string)[] env)
        {
            // Each port comes from the OS: FreePort binds port 0, reads the assigned number and
            // releases it for the server.
            HttpPort = FreePort();
            GamePort = FreePort();
            var psi = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
            psi.ArgumentList.Add(ServerDll());
            psi.ArgumentList.Add("--http-port");
            psi.ArgumentList.Add(HttpPort.ToString());
            psi.ArgumentList.Add("--game-port");
            psi.ArgumentList.Add(GamePort.ToString());
            // Overrides apply to the child process only, e.g. ("SERVER_SMS_TTL", "2") for the
            // strict server.
            foreach (var (k, v) in env)
            {
                psi.Environment[k] = v;
            }
            m_process = new Process { StartInfo = psi };
            // A null Data marks the end of the stream and is skipped.
            m_process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (m_log) m_log.Add(e.Data); };
            m_process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (m_log) m_log.Add(e.Data); };
            m_process.Start();
            m_process.BeginOutputReadLine();
            m_process.BeginErrorReadLine();
            // Kills the server even if Dispose is never called; a second Dispose is harmless.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Dispose();
            if (!SpinWait.SpinUntil(() => Log().Any(l => l.Contains("game socket 127.0.0.1:" + GamePort)), 30000))
            {
                Dispose();
                throw new InvalidOperationException("stand-in server did not start: " + string.Join("\n", Log()));
            }
        }

        internal static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // The test project references stubs/Server so it is built beside it: in the artifacts layout (bin/<project>/<config>) or the project's own bin.
        static string ServerDll()
        {
            string bin = AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            string tail = Path.Combine("GameClient.Tests", Path.GetFileName(bin));
            if (bin.EndsWith(Path.Combine("bin", tail)))
            {
                // E.g. .../bin/GameClient.Tests/Debug resolves to .../bin/Server/Debug/Server.dll.
                return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(bin)), "Server", Path.GetFileName(bin), "Server.dll");
            }
            // Otherwise it walks up to the folder holding stubs/Server/Server.csproj and mirrors
            // the test output path (e.g. bin/Debug/net8.0) under stubs/Server.
            var dir = new DirectoryInfo(bin);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "stubs", "Server", "Server.csproj")))
            {
                dir = dir.Parent;
            }
            string rel = Path.GetRelativePath(Path.Combine(dir.FullName, "tests", "GameClient.Tests"), bin);
            return Path.Combine(dir.FullName, "stubs", "Server", rel, "Server.dll");
        }

        public List<string> Log()
        {
            lock (m_log)
            {
                return m_log.ToList();
            }
        }

        // The code an SMS to phone carried (the server's inbox for it), null if none.
        public string SmsCode(string phone)
        {
            // Blocks on the request; a non-success status yields null, a success yields the JSON
            // "code" value.
            var r = s_http.GetAsync(Url + "sms/inbox?phone=" + phone).Result;
            return r.IsSuccessStatusCode ? JsonDocument.Parse(r.Content.ReadAsStringAsync().Result).RootElement.GetProperty("code").GetString() : null;
        }

        // An account bound to phone, made at the account server before the client runs.
        public void RegisterPhone(string phone, string account, string pw)
        {
            // Asks for a registration code, reads it back from the inbox, then registers; each
            // step must return result 0.
            Assert.Equal(0, Post("getSmsCode", "{\"phone\":\"" + phone + "\",\"type\":\"PHONE_REGIST\"}"));
            Assert.Equal(0, Post("phoneRegByAuthCode", "{\"phone\":\"" + phone + "\",\"accountNumber\":\"" + account + "\",\"PW\":\"" + pw
                + "\",\"messageCode\":\"" + SmsCode(phone) + "\"}"));
        }

        int Post(string path, string json)
        {
            // The JSON goes as the form field "data" to account/<path>; the reply's integer
            // "result" is returned.
            var r = s_http.PostAsync(Url + "account/" + path, new FormUrlEncodedContent(new Dictionary<string, string> { ["data"] = json })).Result;
            return JsonDocument.Parse(r.Content.ReadAsStringAsync().Result).RootElement.GetProperty("result").GetInt32();
        }

        public void Dispose()
        {
            try
            {
                // Kill(true) takes the whole process tree; InvalidOperationException is swallowed
                // so a repeat Dispose does nothing.
                if (!m_process.HasExited)
                {
                    m_process.Kill(true);
                }
            }
            catch (InvalidOperationException)
            {
            }
        }
    }

    // The servers the login tests talk to: Main as shipped; Strict with SMS codes living 2 s, one account per address and one per phone,
    // already holding StrictPhone bound to one account (so it is full for new accounts).
    public sealed class ServerFixture : IDisposable
    {
        public const string StrictPhone = "13900000001";
        public readonly StandInServer Main = new StandInServer();
        public readonly StandInServer Strict = new StandInServer(("SERVER_SMS_TTL", "2"), ("SERVER_ACCOUNT_LIMIT", "1"), ("SERVER_PHONE_BIND_LIMIT", "1"));

        public ServerFixture()
        {
            // Done here so the strict server's one-account-per-phone limit is already reached for
            // StrictPhone when tests start.
            Strict.RegisterPhone(StrictPhone, "strict1", "secret1");
        }

        public void Dispose()
        {
            Main.Dispose();
            Strict.Dispose();
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
