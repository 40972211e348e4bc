/*
 * Keeps one connection to the game server across scenes. The first instance survives scene loads
 * and connects in Awake, and any later copy destroys itself. A background thread reads UTF-8 lines
 * into a concurrent queue, and Update drains the queue on the main thread, dispatching each line
 * by the text before its first colon. Replies update the decks (build), the card counts
 * (playersallcards), the save and delete states in tm, or LeagueModeLevel. SendInfo writes one
 * line per message, and once the connection fails or closes, sends are logged and dropped.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// 客户端与游戏服务器的连接（跨场景单例）
/// 一行一条消息（UTF-8）；读线程把服务器的回复放进队列，Update 在主线程处理
/// </summary>
public class Login : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to wake and cleared only when that instance is destroyed.
    /// </summary>
    public static Login Instance { get; private set; }

    public MessageBox tm = new MessageBox();//回复状态：savestate、deletestate
    public Dictionary<string, string> build = new Dictionary<string, string>();//卡组名 → "卡名(品质),卡名(品质),..."
    public Dictionary<string, int> playersallcards = new Dictionary<string, int>();//"卡名(品质)" → 数量
    public JArray LeagueModeLevel;//联赛模式各层：[0]["1"] = 随从名列表

    TcpClient client;
    StreamWriter writer;
    /// <summary>
    /// Written by the reader thread and read by Update on the main thread.
    /// </summary>
    readonly ConcurrentQueue<string> 收到的消息 = new ConcurrentQueue<string>();
    /// <summary>
    /// volatile because the reader thread sets it and Update reads it.
    /// </summary>
    volatile bool 连接断开;

    void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);//重新载入首场景时的第二个 Login
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
        Connect();
    }

    void Start()
    {
        // Only the surviving instance asks for the decks; a duplicate has already destroyed
        // itself.
        if (Instance == this)
        {
            SendInfo("GetPlayerBuild");//获取玩家的卡组
        }
    }

    void Connect()
    {
        string host = PlayerPrefs.HasKey("ServerHost") ? PlayerPrefs.GetString("ServerHost") : "127.0.0.1";
        int port = 7777;
        // A ServerPort string that parses wins. Otherwise TryParse has left port at 0 and the int
        // stored under the key is read instead; with no key, port stays 7777.
        if (PlayerPrefs.HasKey("ServerPort") && !int.TryParse(PlayerPrefs.GetString("ServerPort"), out port))
        {
            port = PlayerPrefs.GetInt("ServerPort");
        }
        try
        {
            client = new TcpClient();
            // The connect is given 3000 ms. A timeout throws into the catch below, which leaves
            // writer null.
            if (!client.ConnectAsync(host, port).Wait(3000))
            {
                throw new TimeoutException("连接超时");
            }
            NetworkStream stream = client.GetStream();
            // AutoFlush sends each line at once, and "\n" ends every message.
            writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            StreamReader reader = new StreamReader(stream, new UTF8Encoding(false));
            // A background thread does not keep the process alive when the game quits.
            new Thread(() => Receive(reader)) { IsBackground = true, Name = "Login reader" }.Start();
            Debug.Log("已连接服务器 " + host + ":" + port);
        }
        catch (Exception e)
        {
            // Task.Wait wraps connection errors in an AggregateException, so the inner message is
            // logged when there is one.
            Debug.Log("无法连接服务器 " + host + ":" + port + "：" + (e.InnerException ?? e).Message);
            client?.Close();
            client = null;
            writer = null;
        }
    }

    /// <summary>
    /// 读线程：只把回复放进队列
    /// </summary>
    void Receive(StreamReader reader)
    {
        try
        {
            string line;
            // ReadLine returns null when the server closes the stream.
            while ((line = reader.ReadLine()) != null)
            {
                收到的消息.Enqueue(line);
            }
        }
        catch (Exception) { }
        // End of stream and a read error both mark the connection as lost.
        连接断开 = true;
    }

    /// <summary>
    /// 发送一条消息到服务器
    /// </summary>
    public void SendInfo(string info)
    {
        // A local copy, because a failed send or Update can set writer to null.
        StreamWriter w = writer;
        if (w == null)
        {
            Debug.Log("未连接服务器，未发送：" + info);
            return;
        }
        try
        {
            w.WriteLine(info);
        }
        catch (Exception e)
        {
            Debug.Log("发送失败：" + info + "：" + e.Message);
            // After one failed write, every later send is logged and dropped.
            writer = null;
        }
    }

    /// <summary>
    /// 写客户端日志 client.log
    /// </summary>
    public void WriteLog(string log)
    {
        // Each call appends one timestamped line to client.log in the working directory.
        File.AppendAllText("client.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + log + "\n");
    }

    void Update()
    {
        // All replies that arrived since the last frame are handled in arrival order.
        while (收到的消息.TryDequeue(out string line))
        {
            处理回复(line);
        }
        // writer is cleared here, so the loss is logged once.
        if (连接断开 && writer != null)
        {
            Debug.Log("与服务器的连接已断开");
            writer = null;
        }
    }

    /// <summary>
    /// 处理服务器的一条回复（主线程）
    /// </summary>
    void 处理回复(string line)
    {
        // The line is split at the first colon only: "SaveBuild:success:甲:a(x)" gives head
        // "SaveBuild" and body "success:甲:a(x)".
        int i = line.IndexOf(':');
        string head = i < 0 ? line : line.Substring(0, i);
        string body = i < 0 ? "" : line.Substring(i + 1);
        switch (head)
        {
            case "Builds"://Builds:{"卡组名":"卡名(品质),..."}
                // Each Builds reply replaces the whole set of decks.
                build.Clear();
                foreach (var kv in JsonConvert.DeserializeObject<Dictionary<string, string>>(body))
                {
                    build[kv.Key] = kv.Value;
                }
                break;
            case "PlayersCards"://PlayersCards:{"卡名(品质)":数量}
                playersallcards.Clear();
                foreach (var kv in JsonConvert.DeserializeObject<Dictionary<string, int>>(body))
                {
                    playersallcards[kv.Key] = kv.Value;
                }
                CardBuild cb = CardBuild.Instance;
                // The card-build screen, if one is open, is refreshed with the new counts.
                if (cb != null && cb.gameObject != null)
                {
                    cb.getallcards = true;
                    cb.instantiateAllCards();
                    cb.UpdateAllCards();
                }
                break;
            case "SaveBuild"://SaveBuild:success:卡组名:卡名(品质),...  或 SaveBuild:failed:卡组名
                {
                    // Splitting into at most three keeps the card list whole, commas included.
                    // "failed:甲" splits into two parts and only sets the state.
                    string[] f = body.Split(new[] { ':' }, 3);
                    if (f[0] == "success" && f.Length == 3)
                    {
                        build[f[1]] = f[2];
                    }
                    tm.SetMessage("savestate", f[0]);
                }
                break;
            case "DeleteBuild"://DeleteBuild:success|failed:卡组名
                {
                    string[] f = body.Split(new[] { ':' }, 2);
                    if (f[0] == "success" && f.Length == 2)
                    {
                        build.Remove(f[1]);
                    }
                    tm.SetMessage("deletestate", f[0]);
                }
                break;
            case "LeagueMode"://LeagueMode:[{"1":[随从名,...],...}]
                // MainGame.Update later reads LeagueModeLevel[0] by level number to decide whether
                // another level follows.
                LeagueModeLevel = JArray.Parse(body);
                SceneManager.LoadScene("LeagueBattle");
                break;
            default:
                Debug.Log("未知的服务器消息：" + line);
                break;
        }
    }

    void OnDestroy()
    {
        // A destroyed duplicate must not close the singleton's connection.
        if (Instance != this)
        {
            return;
        }
        Instance = null;
        writer = null;
        client?.Close();
        client = null;
    }
}
