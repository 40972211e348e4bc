/*
 * Runs one battle on a 5×5 board. Awake builds three dictionaries keyed by cell — Map for
 * followers, MapGO for their objects and MapGridGo for the tiles — and these must stay in step:
 * 放置随从 fills all three, Sync moves entries and LeagueModeInit clears them. Start reads the chosen
 * deck from Login, shuffles it, puts the core card in hand and draws three. Opponent messages
 * arrive through LeagueModeAddMsg, from the server or from AIManager in league mode, and are
 * handled in Update on the main thread; outgoing ones go through SendMessageToServer. Choices run
 * through isWaitingCard, isWaitingFollower and waitchosing, settled by the ensure and cancel
 * buttons.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Tilemaps;
using UnityEngine.UI;

/// <summary>
/// 战斗场景的控制器：地图、双方玩家、手牌、回合、提示与同步
/// </summary>
public class MainGame : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; the host program and other scripts reach the battle through it.
    /// </summary>
    public static MainGame Instance;
    public delegate void action();

    //地图 5×5，格子(x,y)的中心在世界坐标(x+0.5,y+0.5)
    public Tilemap MainTileMap;
    public Dictionary<Vector2Int, MapGrid> Map;
    /// <summary>
    /// Every one of the 25 cells has a key; the value is null while the cell is empty.
    /// </summary>
    public Dictionary<Vector2Int, GameObject> MapGO;
    public Dictionary<Vector2Int, GameObject> MapGridGo;
    public Dictionary<string, object> Map_shanhaijing = new Dictionary<string, object>();
    public GameObject 格子预制体;
    public GameObject 随从预制体;
    public GameObject 手牌预制体;
    public Sprite floor;
    public Sprite infloor;
    public Sprite HuweiBg, HexinBg, SheshouBg, CikeBg, ShoujizheBg, PuTongBg;

    //玩家与回合
    public Player 玩家;
    public Player 敌人;
    public int 回合数;
    public bool enamyendturn;
    public bool LeagueMode;
    public bool GameOver;
    public MessageBox tm;
    /// <summary>
    /// Gets each follower the player places and is cleared only when a new league level starts.
    /// </summary>
    public List<Follower> PlayersFollower = new List<Follower>();
    public List<Card> 玩家手牌 = new List<Card>();
    public List<GameObject> 玩家手牌游戏物体 = new List<GameObject>();
    /// <summary>
    /// Run once at the end of the player's turn, then cleared.
    /// </summary>
    public List<action> Actions = new List<action>();
    /// <summary>
    /// Counted down at the start of each player turn.
    /// </summary>
    public List<DelayAction> 延迟行动 = new List<DelayAction>();
    /// <summary>
    /// Update hands these followers out one at a time, only while nothing else is waiting for
    /// input.
    /// </summary>
    public List<Follower> waitEventFollowerQueue = new List<Follower>();
    /// <summary>
    /// 玩家核心的卡名，新一关时放回手牌
    /// </summary>
    public string 核心卡名;

    //界面
    public Button 下一回合按钮;
    public Image 倒计时图片;
    public GameObject 选择数字面板;
    public Slider 数字;
    public Text 数字面板说明文字;
    public Button ensureChose;
    public Button 取消按钮;
    public GameObject 玩家使用卡牌提示;
    public TextMeshProUGUI 战斗记录;
    public Text 提示文本;
    public Text 召唤点文本;
    public GameObject 结束面板;
    public Text 结束文本;

    //选择与等待
    public bool waitchosing;
    public List<object> chosedObjects = new List<object>();
    public Card isWaitingCard;
    public Follower isWaitingFollower;
    public CardinObj ReadyToAim;
    public bool readytoattack;
    public GameObject readytoaimplayer;

    /// <summary>
    /// Concurrent, because LeagueModeAddMsg may be called from other threads.
    /// </summary>
    readonly ConcurrentQueue<string> 消息队列 = new ConcurrentQueue<string>();
    /// <summary>
    /// Kept so that a new tip stops the old hide timer and gets a full 2 seconds.
    /// </summary>
    Coroutine 提示协程;
    Coroutine 卡牌提示协程;

    void Awake()
    {
        Instance = this;
        Map = new Dictionary<Vector2Int, MapGrid>();
        MapGO = new Dictionary<Vector2Int, GameObject>();
        MapGridGo = new Dictionary<Vector2Int, GameObject>();
        // Cell (2, 3) gets the tile "格子2,3" at world (2.5, 3.5).
        for (int x = 0; x < 5; x++)
        {
            for (int y = 0; y < 5; y++)
            {
                Vector2Int pos = new Vector2Int(x, y);
                Map[pos] = new MapGrid { GridPos = pos };
                MapGO[pos] = null;
                GameObject g = Instantiate(格子预制体);
                g.transform.position = new Vector3(x + 0.5f, y + 0.5f, 0);
                g.name = "格子" + x + "," + y;
                g.SetActive(true);
                g.GetComponent<SpriteRenderer>().sprite = floor;
                MapGridGo[pos] = g;
            }
        }
        玩家 = new Player { 玩家名称 = "玩家" };
        敌人 = new Player();
        玩家.敌人玩家 = 敌人;
        敌人.敌人玩家 = 玩家;
    }

    void Start()
    {
        Login login = Login.Instance;
        // tm is Login's, so state persists across scenes; a fresh MessageBox stands in when no
        // Login exists.
        tm = login != null ? login.tm : new MessageBox();
        tm.SetMessage("playervectory", "");
        //从登录信息中取出出战的构筑："卡名(品质),卡名(品质),..."
        List<string> 牌库 = new List<string>();
        string 构筑;
        // "BattleBuild" names the deck. From "甲(金),乙(蓝)" the names before "(" are kept, and
        // unknown names are skipped. The first card whose follower class is 核心 becomes 核心卡名 and
        // stays out of the deck, while later ones go in. With no Login or no such deck the battle
        // ends at once.
        if (login != null && login.build.TryGetValue(PlayerPrefs.GetString("BattleBuild"), out 构筑))
        {
            foreach (string item in 构筑.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string 卡名 = item.Split('(')[0].Trim();
                Card c = CardFactory.GetCardAbsolute(卡名);
                if (c == null)
                {
                    continue;
                }
                if (核心卡名 == null && c.follower != null && c.follower.职介 == Follower.系统职介.核心)
                {
                    核心卡名 = 卡名;
                }
                else
                {
                    牌库.Add(卡名);
                }
            }
        }
        else
        {
            游戏结束("没有出战的卡组");
            return;
        }
        // Fisher–Yates shuffle: Random.Range's int upper bound is exclusive, so j falls in [0, i].
        // With three cards, i = 2 picks j from {0,1,2}, then i = 1 picks from {0,1}.
        for (int i = 牌库.Count - 1; i > 0; i--)
        {
            int j = UnityEngine.Random.Range(0, i + 1);
            string t = 牌库[i];
            牌库[i] = 牌库[j];
            牌库[j] = t;
        }
        玩家.玩家牌库 = 牌库;
        // The core card is handed out first, then three cards come from the top of the deck (index
        // 0).
        if (核心卡名 != null)
        {
            CreateCard(核心卡名);
        }
        for (int i = 0; i < 3; i++)
        {
            CreateCard();
        }
        回合数 = 1;
        // The first turn skips the enemy turn-end hooks and the draw.
        回合开始(true);
    }

    void Update()
    {
        string msg;
        // Peeking leaves "YourTurn" queued while attacks are still playing, and every message
        // behind it waits too, so order is kept.
        while (消息队列.TryPeek(out msg) && !(msg == "YourTurn" && AnimationManager.Instance.进行中的攻击 > 0))//对方的攻击落下后才开始我方回合
        {
            消息队列.TryDequeue(out msg);
            处理消息(msg);
        }
        // 场上随从 returns a new list, so OnUpdate may change the board without breaking this loop.
        foreach (Follower f in 场上随从())
        {
            f.OnUpdate();
        }
        if (取消按钮 != null)
        {
            取消按钮.gameObject.SetActive(ensureChose.gameObject.activeSelf);//卡牌打开的选择也可以取消
        }
        if (召唤点文本 != null)
        {
            召唤点文本.text = "召唤点：" + 玩家.玩家的资源数;
        }
        // With no card or follower waiting, on the player's turn, the next queued follower gets
        // the number panel with the slider reset to its minimum.
        if (!GameOver && isWaitingFollower == null && isWaitingCard == null && waitEventFollowerQueue.Count > 0 && 玩家.turn)
        {
            isWaitingFollower = waitEventFollowerQueue[0];
            waitEventFollowerQueue.RemoveAt(0);
            isWaitingFollower.setWaitPanelInfo();
            数字.value = 数字.minValue;
            显示选择面板(true, true);
        }
        // The state is cleared first, so this runs once. In league mode, at nowLevel 2 it looks
        // for key "3" in LeagueModeLevel[0]; if that key exists and nextlevel is set, the next
        // level starts. Otherwise Vectoryact runs if set, and the game ends with "胜利".
        if (!GameOver && tm.GetMessage("playervectory") == "BattleFailed")
        {
            tm.SetMessage("playervectory", "");
            AIManager ai = AIManager.instance;
            if (LeagueMode && ai != null && ai.nextlevel != null && Login.Instance != null && Login.Instance.LeagueModeLevel != null
                && Login.Instance.LeagueModeLevel[0][(ai.nowLevel + 1).ToString()] != null)
            {
                ai.nextLevel();
            }
            else
            {
                if (LeagueMode && ai != null && ai.Vectoryact != null)
                {
                    ai.Vectoryact();
                }
                游戏结束("胜利");
            }
        }
    }

    List<Follower> 场上随从()
    {
        // Followers are collected from every cell in dictionary order.
        return Map.Values.Where(m => m.GridFollower != null).Select(m => m.GridFollower).ToList();
    }

    //=========================== 消息 ===========================

    public void SendMessageToServer(string msg)
    {
        // In league mode messages go to AIManager instead of the network. With neither AIManager
        // nor Login present, the message is dropped.
        if (LeagueMode)
        {
            if (AIManager.instance != null)
            {
                AIManager.instance.updateMsg(msg);
            }
        }
        else if (Login.Instance != null)
        {
            Login.Instance.SendInfo(msg);
        }
    }

    //收到的消息先排队，在Update中处理（可在其他线程调用）
    public void LeagueModeAddMsg(string info)
    {
        消息队列.Enqueue(info);
    }

    void 处理消息(string msg)
    {
        // The message is split at every colon: "EPNF:1,2:甲:3,4" gives the cell "1,2", the name "甲"
        // and the stats "3,4".
        string[] s = msg.Split(':');
        switch (s[0])
        {
            case "EPNF"://EPNF:x,y:name:attack,life 敌人放置随从
                {
                    Vector2Int pos = GetPos(s[1]);
                    Follower f = FollowerFactory.GetFollower(s[2]);
                    // An unknown name, an off-board cell or an occupied cell drops the message,
                    // and no acknowledgement is sent.
                    if (f == null || !Map.ContainsKey(pos) || Map[pos].GridFollower != null)
                    {
                        return;
                    }
                    string[] v = s[3].Split(',');
                    f.Attack = int.Parse(v[0]);
                    f.Life = int.Parse(v[1]);
                    f.LifeMax = f.Life;
                    放置随从(f, pos, 敌人);
                    if (f.职介 == Follower.系统职介.核心)
                    {
                        敌人.玩家的核心 = f;
                    }
                    // The acknowledgement carries the cell so the other side can run the
                    // follower's entry effects.
                    SendMessageToServer("Action:EPNFACP:" + pos.x + "," + pos.y);
                }
                break;
            case "Action":
                if (s[1] == "EPNFACP")//对方确认了我方放置的随从：发动入场效果
                {
                    Follower f = Map[GetPos(s[2])].GridFollower;
                    if (f == null)
                    {
                        return;
                    }
                    // JumpToMap is told whether the follower is the enemy's, then every other
                    // follower on the board hears of it.
                    f.JumpToMap(f.Master == 敌人);
                    foreach (Follower g in 场上随从())
                    {
                        if (g != f)
                        {
                            g.OnAnotherFollowerJumpToMap(f);
                        }
                    }
                }
                break;
            case "YourTurn":
                回合开始(false);
                break;
        }
    }

    /// <summary>
    /// "x,y"、"(x, y)" 或 "x,y,0" 转为格子坐标
    /// </summary>
    public Vector2Int GetPos(string s)
    {
        // "(1, 2)" becomes "1,2" and gives (1, 2); a third part such as ",0" is ignored.
        string[] p = s.Replace("(", "").Replace(")", "").Replace(" ", "").Split(',');
        return new Vector2Int(int.Parse(p[0]), int.Parse(p[1]));
    }

    //=========================== 回合 ===========================

    void 回合开始(bool 第一回合)
    {
        if (GameOver)
        {
            return;
        }
        // Later turns first run the enemy's turn-end hooks, then advance the turn count.
        if (!第一回合)
        {
            foreach (Follower f in 场上随从())
            {
                f.OnEnamyTurnEnd(回合数);
            }
            回合数++;
        }
        // enamyendturn true is one of EndTurn's conditions.
        enamyendturn = true;
        玩家.turn = true;
        if (敌人 != null)
        {
            敌人.turn = false;
        }
        foreach (Follower f in 场上随从())
        {
            if (f.Master == 玩家)
            {
                // Only the player's followers get their attacks back.
                f.剩余攻击次数 = f.每回合攻击次数;
            }
        }
        随从回合开始(玩家);
        // The loop runs over a snapshot, so an action may add new delay actions. An action given
        // turns 2 during turn 5 drops to 1 at turn 6's start and runs at turn 7's start.
        foreach (DelayAction da in 延迟行动.ToArray())
        {
            da.turns--;
            if (da.turns <= 0)
            {
                延迟行动.Remove(da);
                if (da.action != null)
                {
                    da.action();
                }
            }
        }
        if (!第一回合)
        {
            // Drawing is allowed only for this one draw.
            玩家.可以抽牌 = true;
            CreateCard();
            玩家.可以抽牌 = false;
        }
        // Ending the turn needs a core on the board.
        下一回合按钮.interactable = 玩家.玩家的核心 != null && !GameOver;
    }

    /// <summary>
    /// 一方回合开始时的随从：OnTurnBegin（只有该方的随从起效）与该方随从的触发计数；AIManager在机器人回合开始时也调用
    /// </summary>
    public void 随从回合开始(Player 当前方)
    {
        foreach (Follower f in 场上随从())
        {
            f.OnTurnBegin(回合数);
        }
        //触发计数：大于0时减1，为0时触发，小于0为关闭
        foreach (Follower f in 场上随从())
        {
            if (f.Master != 当前方 || f.等待触发效果回合数 < 0)
            {
                continue;
            }
            // A count of 1 drops to 0 and fires at this same turn start, and it keeps firing each
            // turn while it stays at 0.
            if (f.等待触发效果回合数 > 0)
            {
                f.等待触发效果回合数--;
            }
            if (f.等待触发效果回合数 == 0)
            {
                f.OnTriggerEffect();
            }
        }
    }

    /// <summary>
    /// 下一回合按钮
    /// </summary>
    public void EndTurn()
    {
        // The request is ignored unless it is the player's turn after the enemy's ended, the game
        // is on, and no card or follower is waiting for input.
        if (!enamyendturn || !玩家.turn || GameOver || isWaitingCard != null || isWaitingFollower != null)
        {
            return;
        }
        foreach (Follower f in 场上随从())
        {
            f.OnTurnEnd(回合数);
        }
        // The end-of-turn actions run over a snapshot and are cleared afterward, so each runs
        // once.
        foreach (action a in Actions.ToArray())
        {
            a();
        }
        Actions.Clear();
        玩家.turn = false;
        玩家.可以抽牌 = false;
        下一回合按钮.interactable = false;
        SendMessageToServer("EndTurn");
        //对方（联赛模式的机器人）在EndTurn中攻击，攻击需要enamyendturn仍为true
        enamyendturn = false;
        // OnEnamyTurnBegin runs after enamyendturn is cleared.
        foreach (Follower f in 场上随从())
        {
            f.OnEnamyTurnBegin(回合数);
        }
    }

    public void addDelayAction(DelayAction da)
    {
        延迟行动.Add(da);
    }

    public void PlayerGetPoints(Player player, int points, Follower fromFollower, Card fromCard = null)
    {
        if (fromFollower != null)
        {
            // The follower's OnGetPoint result replaces the amount before it is added.
            points = fromFollower.OnGetPoint(points);
        }
        player.玩家的资源数 += points;
    }

    //=========================== 手牌 ===========================

    /// <summary>
    /// 无参数时从牌库顶抽一张；否则把指定卡牌置入手牌
    /// </summary>
    public Card CreateCard(string cardName = null, bool flag = false)
    {
        if (cardName == null)
        {
            // Drawing from an empty deck hurts the player's core, if there is one, shows a tip and
            // returns null.
            if (玩家.玩家牌库.Count == 0)
            {
                if (玩家.玩家的核心 != null)
                {
                    HurtAction.noCardHurt(玩家.玩家的核心);
                }
                显示提示("牌库已空");
                return null;
            }
            cardName = 玩家.玩家牌库[0];
            玩家.玩家牌库.RemoveAt(0);
        }
        // A name that is not a card gives null and no object; a name drawn from the deck has
        // already been removed from it.
        Card card = CardFactory.GetCardAbsolute(cardName);
        if (card == null)
        {
            return null;
        }
        GameObject go = Instantiate(手牌预制体);
        // The host finds hand cards by this "手牌:" name.
        go.name = "手牌:" + cardName;
        CardinObj co = go.GetComponent<CardinObj>();
        co.card = card;
        co.Master = 玩家;
        go.SetActive(true);
        玩家手牌.Add(card);
        玩家手牌游戏物体.Add(go);
        // The player's followers hear of the card before BeGeted runs and the hand is laid out
        // again.
        foreach (Follower f in 场上随从())
        {
            if (f.Master == 玩家)
            {
                f.OnPlayerGetCard(card);
            }
        }
        card.BeGeted();
        UpdateHandsCardsPositions();
        return card;
    }

    public void CreateCardFromBuild(string cardName)
    {
        if (cardName == null)
        {
            return;
        }
        // Removes the first copy of the name from the deck, then hands the card out even if the
        // deck held no copy.
        玩家.玩家牌库.Remove(cardName);
        CreateCard(cardName);
    }

    public void removeHandCard(int handPos)
    {
        // Both lists are removed at the same index, so they stay parallel; an index out of range
        // is ignored.
        if (handPos < 0 || handPos >= 玩家手牌游戏物体.Count)
        {
            return;
        }
        GameObject go = 玩家手牌游戏物体[handPos];
        玩家手牌.RemoveAt(handPos);
        玩家手牌游戏物体.RemoveAt(handPos);
        go.GetComponent<CardinObj>().RemoveCardFromHand();
    }

    /// <summary>
    /// 手牌排在棋盘下方（y小于0）
    /// </summary>
    public void UpdateHandsCardsPositions()
    {
        for (int i = 0; i < 玩家手牌游戏物体.Count; i++)
        {
            GameObject go = 玩家手牌游戏物体[i];
            CardinObj co = go.GetComponent<CardinObj>();
            // Card i goes to x = 0.5 + 0.8i, so the third card (i = 2) sits at (2.1, -1.2).
            // handPos is rewritten, so indices close up after a removal.
            Vector2 p = new Vector2(0.5f + i * 0.8f, -1.2f);
            co.oldpos = p;
            co.oldeuler = Vector3.zero;
            co.card.handPos = i;
            // Cards that are being dragged, readied or waiting stay put but get the new oldpos.
            if (co.status != "MouseDrag" && co.status != "Ready" && co.status != "IsWaiting")
            {
                go.transform.position = p;
            }
        }
    }

    //=========================== 随从 ===========================

    public void PutNewFollower(Follower f, Vector2Int pos, Player master)
    {
        if (f == null || !Map.ContainsKey(pos) || Map[pos].GridFollower != null)
        {
            return;
        }
        放置随从(f, pos, master);
        // The "PNF" message lets the other side place the same follower, which it acknowledges
        // with EPNFACP.
        SendMessageToServer("PNF:" + pos.x + "," + pos.y + ":" + f.Name + ":" + f.Attack + "," + f.Life);
    }

    void 放置随从(Follower f, Vector2Int pos, Player master)
    {
        f.followerinobj = null;
        f.Position = pos;
        f.Master = master;
        f.maingame = this;
        f.MapFollowers = Map;
        // Each core already on the board becomes the new follower's own core (核心随从) or enemy core
        // (敌方核心), depending on its master.
        foreach (Follower g in 场上随从())
        {
            if (g.职介 == Follower.系统职介.核心)
            {
                if (g.Master == master)
                {
                    f.核心随从 = g;
                }
                else
                {
                    f.敌方核心 = g;
                }
            }
        }
        Map[pos].GridFollower = f;
        GameObject go = Instantiate(随从预制体);
        // CellToWorld gives the cell's corner; adding 0.5 on each axis centres the follower.
        go.transform.position = MainTileMap.CellToWorld((Vector3Int)pos) + new Vector3(0.5f, 0.5f, 0);
        go.name = "随从:" + f.Name;
        FollowerinObj fio = go.GetComponent<FollowerinObj>();
        fio.follower = f;
        f.followerinobj = fio;
        go.SetActive(true);
        MapGO[pos] = go;
        // infloor marks the cell as occupied.
        MapGridGo[pos].GetComponent<SpriteRenderer>().sprite = infloor;
        if (master == 玩家)
        {
            PlayersFollower.Add(f);
        }
    }

    /// <summary>
    /// 同步随从：联赛模式下棋盘是共享的，这里把随从重新连到格子和物体上并刷新显示
    /// </summary>
    public void Sync(Vector2Int pos, Follower f)
    {
        if (f == null)
        {
            return;
        }
        FollowerinObj fio = f.followerinobj;
        if (fio == null)
        {
            // The object is looked up by the follower reference first, then by the cell if the
            // cell still holds this follower.
            foreach (var kv in MapGO)
            {
                if (kv.Value != null && kv.Value.GetComponent<FollowerinObj>().follower == f)
                {
                    fio = kv.Value.GetComponent<FollowerinObj>();
                }
            }
            if (fio == null && MapGO.ContainsKey(pos) && MapGO[pos] != null && Map[pos].GridFollower == f)
            {
                fio = MapGO[pos].GetComponent<FollowerinObj>();
            }
            if (fio == null)
            {
                return;
            }
        }
        fio.follower = f;
        f.followerinobj = fio;
        // Only for a live follower on the board: every other cell that still holds its object or
        // the follower is emptied, then it is registered at f.Position.
        if (!fio.hasdeath && f.Life > 0 && Map.ContainsKey(f.Position))
        {
            //随从移动后，把物体挪到新格子
            foreach (Vector2Int k in new List<Vector2Int>(MapGO.Keys))
            {
                if (MapGO[k] == fio.gameObject && k != f.Position)
                {
                    MapGO[k] = null;
                    MapGridGo[k].GetComponent<SpriteRenderer>().sprite = floor;
                }
                if (Map[k].GridFollower == f && k != f.Position)
                {
                    Map[k].GridFollower = null;
                }
            }
            MapGO[f.Position] = fio.gameObject;
            MapGridGo[f.Position].GetComponent<SpriteRenderer>().sprite = infloor;
            Map[f.Position].GridFollower = f;
        }
        if (fio.status != "moveing" && fio.lr != null)//lr在FollowerinObj.Start中取得，之前Start会显示全部
        {
            fio.followerattack.text = f.Attack.ToString();
            fio.followerlife.text = f.Life.ToString();
            fio.updateFollowerInfo();
        }
    }

    //=========================== 选择 ===========================

    void 显示选择面板(bool 数字面板, bool 显示)
    {
        // Showing opens the number panel only when 数字面板 is true, while hiding always closes it;
        // waitingChose therefore shows just the ensure button.
        if (数字面板 || !显示)
        {
            选择数字面板.SetActive(显示);
        }
        ensureChose.gameObject.SetActive(显示);
    }

    /// <summary>
    /// 数字滑条变化
    /// </summary>
    public void 数字变化(float v)
    {
        if (isWaitingFollower != null)
        {
            isWaitingFollower.WaitNumChange((int)v);
        }
    }

    /// <summary>
    /// ensureChose 按钮：确认选择的随从或数字
    /// </summary>
    public void 确认选择()
    {
        // The card gets a copy of the chosen list. The choice is cleared only when the card
        // reports itself used; otherwise choosing goes on.
        if (waitchosing)
        {
            Card c = isWaitingCard;
            if (c == null)
            {
                waitchosing = false;
                显示选择面板(false, false);
                return;
            }
            c.ChoseFinished(new List<object>(chosedObjects));
            if (c.isUsed)
            {
                cancelChoseObjs();
                waitchosing = false;
                isWaitingCard = null;
                显示选择面板(false, false);
            }
            return;
        }
        // The value is read before the panel hides. isWaitingFollower is cleared before WaitNum,
        // so Update can hand out the next queued follower.
        int num = (int)数字.value;
        显示选择面板(true, false);
        if (isWaitingFollower != null)
        {
            Follower f = isWaitingFollower;
            isWaitingFollower = null;
            f.WaitNum(num);
        }
        else if (isWaitingCard != null)
        {
            Card c = isWaitingCard;
            isWaitingCard = null;
            c.WaitForNum(num);
            if (!c.isUsed)
            {
                // A card that was not used stops waiting and stays in hand.
                c.isWaiting = false;
            }
        }
    }

    /// <summary>
    /// 取消按钮：放弃选择，等待中的卡牌回到手牌
    /// </summary>
    public void 取消选择()
    {
        if (waitchosing)
        {
            cancelChoseObjs();
            waitchosing = false;
        }
        else if (isWaitingFollower != null)
        {
            isWaitingFollower.CancelWaitNum();
            isWaitingFollower = null;
        }
        else if (isWaitingCard != null)
        {
            isWaitingCard.CancelWaitForNum();
        }
        // Whichever branch ran, a waiting card is released here.
        if (isWaitingCard != null)
        {
            isWaitingCard.isWaiting = false;
            isWaitingCard = null;
        }
        显示选择面板(true, false);
    }

    public void waitingChose()
    {
        waitchosing = true;
        // Marks from an earlier choice are cleared first.
        cancelChoseObjs();
        显示选择面板(false, true);
    }

    public void cancelChoseObjs()
    {
        foreach (object o in chosedObjects)
        {
            // Every entry is treated as a Follower, and its child 8 selection mark is hidden.
            FollowerinObj fio = ((Follower)o).followerinobj;
            if (fio != null)
            {
                fio.chosed = false;
                fio.transform.GetChild(8).gameObject.SetActive(false);
            }
        }
        chosedObjects.Clear();
    }

    //=========================== 提示与结束 ===========================

    public void 显示提示(string tip)
    {
        提示文本.text = tip;
        提示文本.gameObject.SetActive(true);
        if (提示协程 != null)
        {
            StopCoroutine(提示协程);
        }
        提示协程 = StartCoroutine(隐藏(提示文本.gameObject, 2));
    }

    public void ShowActionTip()
    {
        玩家使用卡牌提示.SetActive(true);
        if (卡牌提示协程 != null)
        {
            StopCoroutine(卡牌提示协程);
        }
        卡牌提示协程 = StartCoroutine(隐藏(玩家使用卡牌提示, 2));
    }

    IEnumerator 隐藏(GameObject go, float time)
    {
        yield return new WaitForSeconds(time);
        go.SetActive(false);
    }

    public void GameFail(string info)
    {
        // An empty info gives "失败"; otherwise the result is "失败：" followed by the info.
        游戏结束(string.IsNullOrEmpty(info) ? "失败" : "失败：" + info);
    }

    void 游戏结束(string 结果)
    {
        // GameOver stops turn starts, follower prompts and the victory check.
        GameOver = true;
        下一回合按钮.interactable = false;
        结束文本.text = 结果;
        结束面板.SetActive(true);
    }

    /// <summary>
    /// 结束面板的返回按钮
    /// </summary>
    public void 返回主页()
    {
        SceneManager.LoadScene("PlayerHome");
    }

    /// <summary>
    /// 联赛模式进入下一关（AIManager.nextLevel 已清空棋盘并载入机器人的新牌库）
    /// </summary>
    public void LeagueModeInit(Player bot)
    {
        敌人 = bot;
        玩家.敌人玩家 = bot;
        bot.敌人玩家 = 玩家;
        bot.turn = false;
        string msg;
        // Messages left over from the last level are dropped.
        while (消息队列.TryDequeue(out msg))
        {
        }
        foreach (Vector2Int k in new List<Vector2Int>(MapGO.Keys))
        {
            if (MapGO[k] != null)
            {
                Destroy(MapGO[k]);
            }
            MapGO[k] = null;
            Map[k].GridFollower = null;
            MapGridGo[k].GetComponent<SpriteRenderer>().sprite = floor;
        }
        PlayersFollower.Clear();
        Actions.Clear();
        延迟行动.Clear();
        waitEventFollowerQueue.Clear();
        // Without cores the end-turn button stays off until a new core is placed.
        玩家.玩家的核心 = null;
        敌人.玩家的核心 = null;
        回合数 = 1;
        if (核心卡名 != null)
        {
            // The core card goes back to hand; the rest of the deck carries on as it was.
            CreateCard(核心卡名);
        }
        回合开始(true);
        显示提示("第" + AIManager.instance.nowLevel + "关");
    }
}
