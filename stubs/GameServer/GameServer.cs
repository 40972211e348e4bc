// Stand-in of the game's server (the real server is not part of this repository and is not rebuilt).
// It serves one player on 127.0.0.1, one UTF-8 line per message, and answers the requests Login sends:
//   GetPlayerBuild / GetPlayerBuild_END_ -> Builds:{"name":"卡名(品质),卡名(品质),..."}
//   GetPlayersCards                      -> PlayersCards:{"卡名(品质)":count,...}
//   BuildCard:name:c1||c2||...           -> SaveBuild:success:name:c1,c2,...
//   DeleteBuild:name                     -> DeleteBuild:success:name  |  DeleteBuild:failed:name
//   GetLeagueMode::title                 -> LeagueMode:[{"1":[follower,...],"2":[...]}]
// "x" (heartbeat), "开始保存", battle messages and unknown requests are logged and get no answer.
// Data: <dataDir>/collection.json {"cards":{..},"builds":{name:[..]}} and <dataDir>/leaguemodes.json {title:[{level:[..]}]};
// missing files are copied from the defaults shipped in data/ next to this assembly.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public static class GameServer
{
    class Collection
    {
        public Dictionary<string, int> cards = new Dictionary<string, int>();
        public Dictionary<string, List<string>> builds = new Dictionary<string, List<string>>();
    }

    static readonly object gate = new object();
    static TcpListener listener;
    static readonly List<TcpClient> clients = new List<TcpClient>();
    static Collection data;
    static JObject leagueModes;
    static string collectionFile;

    public static Action<string> Log = s => Console.WriteLine("[server] " + s);

    /// <summary>Loads the data files and listens on 127.0.0.1:port (0 = any free port). Returns the port.</summary>
    public static int Start(int port, string dataDir)
    {
        Directory.CreateDirectory(dataDir);
        string defaults = Path.Combine(Path.GetDirectoryName(typeof(GameServer).Assembly.Location), "data");
        foreach (string name in new[] { "collection.json", "leaguemodes.json" })
        {
            string target = Path.Combine(dataDir, name);
            if (!File.Exists(target)) File.Copy(Path.Combine(defaults, name), target);
        }
        collectionFile = Path.Combine(dataDir, "collection.json");
        data = JsonConvert.DeserializeObject<Collection>(File.ReadAllText(collectionFile));
        leagueModes = JObject.Parse(File.ReadAllText(Path.Combine(dataDir, "leaguemodes.json")));
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        var l = listener;
        new Thread(() => AcceptLoop(l)) { IsBackground = true, Name = "GameServer accept" }.Start();
        int actual = ((IPEndPoint)listener.LocalEndpoint).Port;
        Log("listening on 127.0.0.1:" + actual + ", data in " + Path.GetFullPath(dataDir));
        return actual;
    }

    public static void Stop()
    {
        lock (gate)
        {
            listener?.Stop();
            listener = null;
            foreach (var c in clients) c.Close();
            clients.Clear();
        }
    }

    static void AcceptLoop(TcpListener l)
    {
        try
        {
            while (true)
            {
                TcpClient c = l.AcceptTcpClient();
                lock (gate) clients.Add(c);
                new Thread(() => Serve(c)) { IsBackground = true, Name = "GameServer client" }.Start();
            }
        }
        catch (Exception) { } // listener stopped
    }

    static void Serve(TcpClient c)
    {
        try
        {
            using var stream = c.GetStream();
            var reader = new StreamReader(stream, new UTF8Encoding(false));
            var writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string reply;
                lock (gate) reply = Handle(line);
                if (reply != null) writer.WriteLine(reply);
            }
        }
        catch (Exception) { } // client gone or server stopped
        lock (gate) clients.Remove(c);
        c.Close();
    }

    /// <summary>Answers one request line; null = no answer.</summary>
    public static string Handle(string line)
    {
        string[] f = line.Split(':');
        switch (f[0])
        {
            case "x":
                return null;
            case "GetPlayerBuild":
            case "GetPlayerBuild_END_":
                return "Builds:" + JsonConvert.SerializeObject(data.builds.ToDictionary(b => b.Key, b => string.Join(",", b.Value)));
            case "GetPlayersCards":
                return "PlayersCards:" + JsonConvert.SerializeObject(data.cards);
            case "BuildCard" when f.Length >= 3:
                {
                    string name = f[1];
                    var cards = string.Join(":", f.Skip(2)).Split("||", StringSplitOptions.RemoveEmptyEntries).ToList();
                    data.builds[name] = cards;
                    Save();
                    return "SaveBuild:success:" + name + ":" + string.Join(",", cards);
                }
            case "DeleteBuild" when f.Length >= 2:
                if (!data.builds.Remove(f[1])) return "DeleteBuild:failed:" + f[1];
                Save();
                return "DeleteBuild:success:" + f[1];
            case "GetLeagueMode" when f.Length >= 3:
                if (leagueModes[f[2]] is JArray levels) return "LeagueMode:" + levels.ToString(Formatting.None);
                Log("unknown league mode: " + f[2]);
                return null;
            default:
                Log("ignored: " + line);
                return null;
        }
    }

    static void Save() => File.WriteAllText(collectionFile, JsonConvert.SerializeObject(data, Formatting.Indented));

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 7777;
        string dir = args.Length > 1 ? args[1] : "server-data";
        Start(port, dir);
        Console.WriteLine("GameServer stand-in running; press Ctrl+C to stop.");
        Thread.Sleep(Timeout.Infinite);
    }
}
