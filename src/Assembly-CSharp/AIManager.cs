/*
 * Runs the computer opponent in league mode. Start builds the bot Player, makes it and the human
 * player each other's enemy, activates the mode script named by the "LeagueMode" preference and
 * loads the level 1 deck. updateMsg takes inbound colon-separated messages. An "EndTurn" message
 * plays the bot's whole turn inside that one call: it places a card, refills attack counts,
 * attacks and hands the turn back. Outgoing messages go through maingame.LeagueModeAddMsg, and
 * nextLevel clears the board and reloads the bot deck for the next level.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using UnityEngine;

public class AIManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake only; a later AIManager does not overwrite it.
    /// </summary>
    public static AIManager instance;
    public Player bot;
    public MainGame maingame;
    public delegate void newMinionact(Follower f);
    public delegate void nextlevelact(int nowlv);
    public delegate void vectoryact();
    public GameObject ModeScriptObj;
    public int nowLevel;
    /// <summary>
    /// Subscribers get the new level number; with none attached, nextLevel neither advances
    /// nowLevel nor reloads the deck.
    /// </summary>
    public nextlevelact nextlevel;
    /// <summary>
    /// Called from putMinion with the factory result before anything is sent, so handlers may
    /// receive null.
    /// </summary>
    public newMinionact newMinion;
    public vectoryact Vectoryact;
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    public void nextLevel()
    {
        // Destroys every follower object still on the board and clears GridFollower on the grid
        // with the same key in Map, so Map holds no references to destroyed followers.
        foreach (KeyValuePair<Vector2Int, GameObject> kvp in maingame.MapGO)
        {
            if (kvp.Value != null)
            {
                maingame.Map[kvp.Key].GridFollower = null;
                Destroy(kvp.Value);
            }
        }
        if (nextlevel != null)
        {
            nowLevel++;
            nextlevel(nowLevel);
            string nowlevel = nowLevel.ToString();
            // Levels are keyed by their number as a string, e.g. level 2 reads entry "2"; when
            // that entry is null the bot deck and board setup are left as they were.
            if (Login.Instance.LeagueModeLevel[0][nowlevel] != null)
            {
                bot.玩家牌库 = Login.Instance.LeagueModeLevel[0][nowlevel].ToObject<List<string>>();
                maingame.LeagueModeInit(bot);
            }
        }
    }
    public void updateMsg(string info)
    {
        // The first colon-separated field picks the message kind and later fields are its
        // arguments; each case splits the string again to read them.
        switch (info.Split(':')[0])
        {
            case "Action":
                switch (info.Split(':')[1])
                {
                    case "Attack":
                        // For "Action:Attack:<p>:<q>:3" the follower at <p> deals 3 damage to the
                        // follower at <q>.
                        Follower master = maingame.Map[maingame.GetPos(info.Split(':')[2])].GridFollower;
                        Follower follower = maingame.Map[maingame.GetPos(info.Split(':')[3])].GridFollower;
                        HurtAction.hurt(master, follower, int.Parse(info.Split(':')[4]));
                        // The counterattack comes after the first hit and uses the defender's
                        // Attack at that moment; it needs a counterable attacker, a defender not
                        // of race 神迹, and a positive defender Attack.
                        if (master.是否被反击 && follower.种族 != Follower.系统种族.神迹 && follower.Attack > 0)
                        {
                            HurtAction.hurt(follower, master, follower.Attack);
                        }
                        break;
                    case "EPNFACP":
                        Follower newFollower = maingame.Map[maingame.GetPos(info.Split(':')[2])].GridFollower;
                        // Puts the follower at the given position onto the map, then lets every
                        // other follower on the board react to its arrival.
                        newFollower.JumpToMap(true);
                        foreach (KeyValuePair<Vector2Int, MapGrid> kvp in MainGame.Instance.Map)
                        {
                            if (kvp.Value.GridFollower != null && kvp.Value.GridFollower != newFollower)
                            {
                                kvp.Value.GridFollower.OnAnotherFollowerJumpToMap(newFollower);
                            }
                        }
                        break;
                }
                break;
            case "EndTurn":
                //___________________AI_BOT系统部分__start___________________//
                bot.turn = true;
                BotTurnBegin();
                //___________________AI_BOT系统部分__end_____________________//
                break;
            case "PNF":
                // "PNF:<pos>" is answered with "Action:EPNFACP:<pos>", passing the second field
                // through unchanged.
                SendToPlayer("Action:EPNFACP:" + info.Split(':')[1]);
                break;
        }
    }

    /// <summary>
    /// Collects every grid with no follower in Map's enumeration order; the list is empty when the
    /// board is full.
    /// </summary>
    private List<MapGrid> getEmpGrids()
    {
        List<MapGrid> MGs = new List<MapGrid>();
        foreach (KeyValuePair<Vector2Int, MapGrid> kvp in maingame.Map)
        {
            if (kvp.Value.GridFollower == null)
            {
                MGs.Add(kvp.Value);
            }
        }
        return MGs;
    }

    private void BotTurnBegin()
    {
        if (bot.玩家牌库.Count > 0 && getEmpGrids().Count > 0)//地图没有空位时留着这张牌
        {
            // Cards are played on turn 1 and on even turns, so turns 1, 2 and 4 place one and
            // turns 3 and 5 do not; the top card (index 0) is removed after putMinion.
            if (maingame.回合数 % 2 == 0 || maingame.回合数 == 1)
            {
                putMinion(bot.玩家牌库[0]);
                bot.玩家牌库.RemoveAt(0);
            }
        }
        foreach (KeyValuePair<Vector2Int, MapGrid> kvp in maingame.Map)
        {
            if (kvp.Value.GridFollower != null)
            {
                if (kvp.Value.GridFollower.Master == bot)
                {
                    // Refills each bot follower's remaining attacks to its per-turn count before
                    // the attack step.
                    kvp.Value.GridFollower.剩余攻击次数 = kvp.Value.GridFollower.每回合攻击次数;
                }
            }
        }
        maingame.随从回合开始(bot);


        // Attacks run after 随从回合开始 has run for the bot; BotTurnEnd then returns control to the
        // player.
        BotAttack();
        BotTurnEnd();
    }
    /// <summary>
    /// bot的攻击逻辑
    /// </summary>
    private void BotAttack()
    {
        // If the human player has any 护卫-class follower, every bot follower aims at the first one
        // found. Otherwise each bot follower independently picks a random human follower.
        List<Follower> HaveGuardMinion = new List<Follower>();
        List<Follower> EnemyMinion = new List<Follower>();
        bool haveGuard = false;
        foreach (KeyValuePair<Vector2Int, MapGrid> kvp in maingame.Map)
        {
            if (kvp.Value.GridFollower != null)
            {
                if (kvp.Value.GridFollower.Master == maingame.玩家 && (kvp.Value.GridFollower.职介 == Follower.系统职介.护卫))
                {
                    HaveGuardMinion.Add(kvp.Value.GridFollower);
                    haveGuard = true;
                }
                if (kvp.Value.GridFollower.Master == maingame.玩家)
                {
                    EnemyMinion.Add(kvp.Value.GridFollower);
                }
            }
        }
        if (haveGuard)
        {
            foreach (KeyValuePair<Vector2Int, MapGrid> kvp in maingame.Map)
            {
                if (kvp.Value.GridFollower != null)
                {
                    if (kvp.Value.GridFollower.Master == bot && HaveGuardMinion.Count > 0)
                    {

                        kvp.Value.GridFollower.OnAimEffect(HaveGuardMinion[0]);
                    }
                }
            }
        }
        else
        {
            foreach (KeyValuePair<Vector2Int, MapGrid> kvp in maingame.Map)
            {
                if (kvp.Value.GridFollower != null)
                {
                    if (kvp.Value.GridFollower.Master == bot && EnemyMinion.Count > 0)
                    {
                        // Random.Range with int bounds excludes the upper bound, so the index is
                        // from 0 to Count-1.
                        kvp.Value.GridFollower.OnAimEffect(EnemyMinion[Random.Range(0, EnemyMinion.Count)]);
                    }
                }
            }
        }
    }
    private void SendToPlayer(string info)
    {
        maingame.LeagueModeAddMsg(info);
    }
    private void BotTurnEnd()
    {
        // Runs end-of-turn handling for bot followers with the current turn number, then clears
        // the bot's turn and draw flags before sending "YourTurn".
        foreach (KeyValuePair<Vector2Int, MapGrid> kvp in maingame.Map)
        {
            if (kvp.Value.GridFollower != null && kvp.Value.GridFollower.Master == bot)
            {
                kvp.Value.GridFollower.OnTurnEnd(maingame.回合数);
            }
        }
        bot.turn = false;
        bot.可以抽牌 = false;
        SendToPlayer("YourTurn");
    }
    private void putMinion(string minionname)
    {

        //先得出有哪些位置可以下，然后随机选一个下下去
        List<MapGrid> mgs = getEmpGrids();
        // BotTurnBegin only calls this when at least one empty grid exists, which keeps this index
        // valid.
        MapGrid mg = mgs[Random.Range(0, mgs.Count)];
        Follower f = FollowerFactory.GetFollower(minionname);
        if (this.newMinion != null)
        {
            newMinion(f);
        }
        if (f != null)
        {
            // Nothing is written to the map here; the placement is sent as
            // "EPNF:x,y:name:attack,life", e.g. "EPNF:2,3:name:4,5".
            SendToPlayer("EPNF:" + mg.GridPos.x + "," + mg.GridPos.y + ":" + minionname + ":" + f.Attack + "," + f.Life);
        }
    }
    private void Start()
    {
        bot = new Player();
        bot.玩家id = "bot";
        bot.玩家名称 = "机器人";
        bot.turn = false;
        bot.可以抽牌 = false;
        maingame = MainGame.Instance;
        maingame.敌人 = bot;
        maingame.玩家.敌人玩家 = bot;
        bot.敌人玩家 = maingame.玩家;
        // Reads the title that StoryChose stored; a title that matches no case activates no mode
        // script.
        switch (PlayerPrefs.GetString("LeagueMode"))
        {
            case "稻草人模拟赛":
                ModeScriptObj.GetComponent<Daocaorenmonisai>().Active();
                break;
            case "无尽高塔":
                ModeScriptObj.GetComponent<Wujingaota>().Active();
                break;
        }
        nowLevel = 1;
        // nextlevel gets level 1 here, but the deck is read directly from entry "1" without
        // LeagueModeInit.
        if (nextlevel != null)
            nextlevel(nowLevel);
        bot.玩家牌库 = Login.Instance.LeagueModeLevel[0]["1"].ToObject<List<string>>();
        DebugArray(bot.玩家牌库);
    }
    private void DebugArray(List<string> array)
    {
        // Logs the deck's card names joined with no separator.
        string res = "";
        foreach (string s in array)
        {
            res += s;
        }
        Debug.Log(res);
    }
    void Update()
    {

    }
}
