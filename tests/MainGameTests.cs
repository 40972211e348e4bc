/*
 * Tests a league battle by driving the scene with simulated mouse input and fixed frame steps,
 * then asserting board, hand, points and tip text. Battle resets the Engine and PlayerPrefs,
 * builds a Login holding the deck and level list, loads "LeagueBattle" and runs one frame. After
 * that, the helpers act on MainGame.Instance: Play, Summon and Drag send mouse events, Enemy
 * injects the bot's placement message, and NextTurn ends the turn and lets the bot's turn run.
 * Every test must call Battle before any helper, because the helpers read the scene that call
 * loads.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>MainGame through the league battle scene as the program builds it; the bot is AIManager.</summary>
public class MainGameTests : IDisposable
{
    /// <summary>
    /// xUnit creates one instance per test and disposes it afterwards, so this undoes the silencing
    /// that Battle sets up for each test.
    /// </summary>
    public void Dispose() => Engine.Log = null;          // Debug.Log back to the console

    /// <summary>
    /// Read on every access rather than cached, so each helper addresses the MainGame of the most
    /// recently loaded scene.
    /// </summary>
    internal static MainGame mg => MainGame.Instance;

    /// <summary>A league battle with the build "测试核心 + n×火精灵" (or the given one) against the given levels.</summary>
    internal static MainGame Battle(int fire = 10, string levels = "[{\"1\":[]}]", string mode = "")
    {
        // The engine is reset before prefs and objects are set, so nothing from the previous
        // test's scene is carried into this battle.
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Engine.Log = TextWriter.Null;
        PlayerPrefs.SetInt("ServerPort", 1);          // no server: Login fails soft
        // An empty mode is the default; only the level-victory test passes a named mode, which
        // then appears in the floor text.
        PlayerPrefs.SetString("LeagueMode", mode);
        // This value is the key under which the deck is stored in login.build on the next lines;
        // the two must match.
        PlayerPrefs.SetString("BattleBuild", "测试卡组");
        Login login = new GameObject("Login").AddComponent<Login>();
        // Comma-separated card list with the core first and then fire copies; fire 6 gives 7
        // cards, of which the first test sees 4 in hand and 3 in the deck.
        login.build["测试卡组"] = "测试核心(金质)," + string.Join(",", Enumerable.Repeat("火精灵(普通)", fire));
        // Each key of the object is a level number and its array holds the bot's cards; the
        // default is one level with an empty bot deck.
        login.LeagueModeLevel = JArray.Parse(levels);
        Scenes.RegisterAll();
        SceneManager.LoadSceneNow("LeagueBattle");
        // One frame lets the loaded scene's objects run before the instance is returned.
        Engine.Frame();
        return MainGame.Instance;
    }

    /// <summary>
    /// Cells are one unit wide, so cell (2,3) becomes (2.5, 3.5, 0); this is used as the mouse
    /// position when dropping onto a cell.
    /// </summary>
    internal static Vector3 Centre(int x, int y) => new Vector3(x + 0.5f, y + 0.5f, 0);
    /// <summary>
    /// Returns null for an empty cell, which the tests rely on to check refusals and deaths.
    /// </summary>
    internal static Follower F(int x, int y) => mg.Map[new Vector2Int(x, y)].GridFollower;
    internal static bool InHand(string name) => mg.玩家手牌.Any(c => c.Name == name);
    internal static string Tip => mg.提示文本.text;

    /// <summary>Drags a hand card onto a cell as CardinObj expects; before: something to do just before the release.</summary>
    internal static void Play(string card, int x, int y, Action before = null)
    {
        // First throws if no hand card has that name, so the card must be in hand, for example
        // after CreateCard.
        GameObject go = mg.玩家手牌游戏物体.First(g => g.GetComponent<CardinObj>().card.Name == card);
        // Hand cards rest below y = 0, so the loop waits up to 40 frames until the card is back in
        // place before a new drag starts from it.
        for (int i = 0; i < 40 && go.transform.position.y >= 0; i++)
        {
            Engine.Frame();                                  // a card refused before is still on its way back
        }
        Input.mousePosition = go.transform.position;
        // Press and first drag happen at the card's own position so the drag begins from the card.
        Engine.SendMouse(go, "OnMouseDown");
        Engine.SendMouse(go, "OnMouseDrag");
        Engine.Frame();
        // The second drag moves the card over the target cell; the release below is where the play
        // is checked.
        Input.mousePosition = Centre(x, y);
        Engine.SendMouse(go, "OnMouseDrag");
        Engine.Frame();
        // Runs between the last drag and the release; the first test uses it to end the turn so
        // that the drop arrives out of turn.
        before?.Invoke();
        Engine.SendMouse(go, "OnMouseUp");
    }

    /// <summary>Puts the card into the hand, pays for it and plays it; the handshake frame runs.</summary>
    internal static Follower Summon(string card, int x, int y)
    {
        // Adding exactly the card's cost means the play leaves the points as they were.
        mg.玩家.玩家的资源数 += mg.CreateCard(card).ConsumePoints;
        Play(card, x, y);
        // The extra frame is the one after which entry effects apply; the dwarf has no buff before
        // it and one buff after it.
        Engine.Frame();
        return F(x, y);
    }

    /// <summary>The bot's "enemy put new follower" message.</summary>
    internal static Follower Enemy(string name, int x, int y, int attack, int life)
    {
        // Message layout is EPNF:x,y:name:attack,life, for example "EPNF:2,3:火精灵:3,8".
        mg.LeagueModeAddMsg("EPNF:" + x + "," + y + ":" + name + ":" + attack + "," + life);
        Engine.Frame();
        return F(x, y);
    }

    /// <summary>Drags the follower on a cell onto another cell (FollowerinObj), then lets the animations end (frames).</summary>
    internal static void Drag(int x, int y, int tx, int ty, int frames = 12)
    {
        // The follower's object is taken from its cell, so the source cell must hold a follower.
        GameObject go = mg.MapGO[new Vector2Int(x, y)];
        Input.mousePosition = Centre(x, y);
        Engine.SendMouse(go, "OnMouseDown");
        Engine.Frame();
        Input.mousePosition = Centre(tx, ty);
        // A frame between moving the mouse and releasing it lets the drag see the new position.
        Engine.Frame();
        Engine.SendMouse(go, "OnMouseUp");
        Engine.RunFrames(frames);
    }

    internal static void NextTurn()
    {
        // Asserting first makes a test fail at this point instead of clicking a disabled button.
        Assert.True(mg.下一回合按钮.interactable, "end turn");
        Engine.Click(mg.下一回合按钮.gameObject);
        // Thirty frames cover the bot's turn; the full-turn test shows that within them the bot
        // places a card and the turn returns to the player.
        Engine.RunFrames(30);
    }

    /// <summary>
    /// The message carries the last error so a failing check shows what went wrong.
    /// </summary>
    internal static void NoErrors() => Assert.True(Engine.ErrorCount == 0, "errors: " + Engine.LastError);

    [Fact]
    public void Summon_PaysEntersAfterHandshake_RefusesTakenCellShortPointsAndOutOfTurn()
    {
        // Six fire cards plus the core make 7 cards: 4 in hand and 3 left in the deck.
        Battle(fire: 6);
        Assert.Equal(new[] { "测试核心", "火精灵", "火精灵", "火精灵" }, mg.玩家手牌.Select(c => c.Name));
        Assert.Equal(3, mg.玩家.玩家牌库.Count);
        Assert.All(mg.玩家.玩家牌库, n => Assert.Equal("火精灵", n));
        Assert.True(mg.玩家手牌游戏物体.All(g => g.transform.position.y < 0));
        Assert.Equal(Enumerable.Range(0, 4), mg.玩家手牌.Select(c => c.handPos));
        Assert.False(mg.下一回合按钮.interactable);          // until the core stands on the map

        Play("测试核心", 0, 0);
        Engine.Frame();
        Assert.Equal("测试核心", F(0, 0).Name);
        Assert.Same(F(0, 0), mg.玩家.玩家的核心);
        Assert.True(mg.下一回合按钮.interactable);

        // The dwarf costs 4 here, so 5 points leave 1.
        mg.玩家.玩家的资源数 = 5;
        mg.CreateCard("矮人拆迁队");
        Play("矮人拆迁队", 1, 1);
        Follower dwarf = F(1, 1);
        Assert.Equal("矮人拆迁队", dwarf.Name);
        Assert.Equal(1, mg.玩家.玩家的资源数);
        Assert.False(InHand("矮人拆迁队"));
        Assert.Same(dwarf, mg.MapGO[new Vector2Int(1, 1)].GetComponent<FollowerinObj>().follower);
        Assert.Empty(dwarf.buff);                            // the entry effect waits for Action:EPNFACP
        Engine.Frame();
        Assert.Equal("斩杀", dwarf.buff.Single().buffname);
        // A freshly summoned follower has no attack left this turn.
        Assert.Equal(0, dwarf.剩余攻击次数);

        mg.玩家.玩家的资源数 = 10;
        // The refusal keeps the points at 10 and the hand at 3 (4 at start, minus the core, plus
        // the dwarf, minus the dwarf).
        Play("火精灵", 1, 1);                                 // taken cell
        Engine.RunFrames(2);
        Assert.Same(dwarf, F(1, 1));
        Assert.Equal(10, mg.玩家.玩家的资源数);
        Assert.Equal(3, mg.玩家手牌.Count);
        mg.PutNewFollower(FollowerFactory.GetFollower("火精灵"), new Vector2Int(1, 1), mg.玩家); // a token summon too
        Assert.Same(dwarf, F(1, 1));
        Assert.Same(dwarf, mg.MapGO[new Vector2Int(1, 1)].GetComponent<FollowerinObj>().follower);

        // Three points are too few for a fire card, so nothing enters and the hand stays at 3.
        mg.玩家.玩家的资源数 = 3;
        Play("火精灵", 2, 2);
        Engine.Frame();
        Assert.Null(F(2, 2));
        Assert.Equal("你没有足够的召唤点", Tip);
        Assert.Equal(3, mg.玩家手牌.Count);

        mg.玩家.玩家的资源数 = 10;
        Play("火精灵", 2, 2, () => Engine.Click(mg.下一回合按钮.gameObject));   // released after the turn ended
        Assert.Null(F(2, 2));
        Assert.Equal("现在不是你的回合", Tip);
        Engine.RunFrames(45);
        Assert.False(Engine.Find("提示文本"));                 // the tip hides after two seconds
        Assert.Equal(10, mg.玩家.玩家的资源数);
        NoErrors();
    }

    [Fact]
    public void SpellOnTarget_HurtsTargetAndNeighbours_PaysAndShowsTheTip()
    {
        Battle();
        Play("测试核心", 0, 0);
        Engine.Frame();
        // Fire spirits are injected with chosen stats; far sits away from a and b to show it is
        // out of the spell's reach.
        Follower a = Enemy("火精灵", 2, 2, 3, 6), b = Enemy("火精灵", 2, 3, 3, 8), far = Enemy("火精灵", 4, 0, 3, 6);
        mg.CreateCard("火龙的咆哮");
        mg.玩家.玩家的资源数 = 10;
        // A spell aimed at an empty cell is refused, and the card stays in hand.
        Play("火龙的咆哮", 3, 4);                            // no follower there: refused, kept
        Engine.Frame();
        Assert.True(InHand("火龙的咆哮"));
        Play("火龙的咆哮", 2, 2);
        Assert.Equal(0, mg.玩家.玩家的资源数);
        Assert.False(InHand("火龙的咆哮"));
        Assert.True(Engine.Find("玩家使用卡牌提示"));
        Assert.Equal("火龙的咆哮", mg.玩家使用卡牌提示.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text);
        // b drops from 8 to 2, so a neighbour takes 6; a, with 6 life, is killed by the same cast.
        Assert.Equal(2, b.Life);
        Assert.Equal(6, far.Life);
        Engine.RunFrames(20);
        Assert.Null(F(2, 2));                                 // died and left the board
        Assert.Null(mg.MapGO[new Vector2Int(2, 2)]);
        Engine.RunFrames(25);
        Assert.False(Engine.Find("玩家使用卡牌提示"));
        Assert.Same(b, F(2, 3));
        NoErrors();
    }

    [Fact]
    public void Attack_CounterAttack_OnceATurn_AndDeath()
    {
        Battle();
        Play("测试核心", 0, 0);
        Follower a = Summon("火精灵", 1, 1), b = Summon("火精灵", 2, 1);
        // A follower summoned this turn cannot attack yet, so this drag changes nothing.
        Drag(1, 1, 0, 0);                                     // summoning sickness: no attack this turn
        NextTurn();
        Assert.Equal(1, a.剩余攻击次数);
        Follower e = Enemy("火精灵", 1, 2, 2, 4);
        // e goes from 4 to 1 and a from 6 to 4: a deals 3 and takes e's 2 back.
        Drag(1, 1, 1, 2);
        Assert.Equal(1, e.Life);
        Assert.Equal(4, a.Life);                              // counter-attack
        Assert.Equal(0, a.剩余攻击次数);
        Drag(1, 1, 1, 2);                                     // only once a turn
        Assert.Equal(1, e.Life);
        // b finishes e at 1 life and still takes the 2-point counter, leaving b at 4.
        Drag(2, 1, 1, 2);
        Assert.Equal(4, b.Life);
        Assert.Null(F(1, 2));
        Assert.Null(mg.MapGO[new Vector2Int(1, 2)]);
        Engine.RunFrames(10);
        Assert.DoesNotContain(Engine.AllObjects, g => g.GetComponent<FollowerinObj>()?.follower == e);
        // The first entry is the core, so after e dies only a and b follow it.
        Assert.Equal(new[] { a, b }, mg.PlayersFollower.Skip(1));
        NoErrors();
    }

    [Fact]
    public void GuardShieldsTheCoreButNotFromArchers_AssassinsOnlyFightNeighboursAndMove()
    {
        Battle();
        Play("测试核心", 0, 0);
        Follower fire = Summon("火精灵", 1, 0), archer = Summon("赤卫弓箭手", 0, 1), assassin = Summon("隐罗密卫", 0, 4);
        NextTurn();
        Follower core = Enemy("测试核心", 4, 4, 0, 50), guard = Enemy("赤卫军", 4, 3, 0, 8), enemyAssassin = Enemy("隐罗密卫", 3, 0, 0, 8);
        // While an enemy guard stands, a melee attack on the core is refused with a tip.
        Drag(1, 0, 4, 4);
        Assert.Equal("你必须先清除所有敌方护卫", Tip);
        Assert.Equal(50, core.Life);
        Drag(0, 1, 4, 4);                                     // the archer may: attack + distance
        Assert.Equal(50 - 3 - 5, core.Life);
        // The enemy assassin at (3,0) is not next to (1,0), so the attack is refused.
        Drag(1, 0, 3, 0);
        Assert.Equal("刺客只能被相邻敌人攻击", Tip);
        Assert.Equal(8, enemyAssassin.Life);
        Drag(0, 4, 4, 3);
        Assert.Equal("刺客只能攻击相邻随从", Tip);
        Assert.Equal(8, guard.Life);
        // The child at index 10 of the follower's object is the marker; it shows 1 before the move
        // and hides after it.
        Transform marker = mg.MapGO[new Vector2Int(0, 4)].transform.GetChild(10);   // the move-count marker
        Assert.True(marker.gameObject.activeSelf);
        Assert.Equal("1", marker.GetComponent<TextMesh>().text);
        Drag(0, 4, 1, 4);                                     // to an empty cell: the assassin moves
        Assert.False(marker.gameObject.activeSelf);
        Assert.Same(assassin, F(1, 4));
        Assert.Null(F(0, 4));
        Assert.Null(mg.MapGO[new Vector2Int(0, 4)]);
        GameObject go = mg.MapGO[new Vector2Int(1, 4)];
        Assert.Same(assassin, go.GetComponent<FollowerinObj>().follower);
        Assert.Equal(Centre(1, 4), go.transform.position);
        Assert.Equal(0, assassin.剩余攻击次数);                // moving cost the attack
        NoErrors();
    }

    [Fact]
    public void FullTurnAgainstTheBot_PlacesAttacksAndGivesTheTurnBack_DrawsThenEmptyDeckHurts()
    {
        // Four fire cards give 5 cards and leave 1 in the deck; the bot's level holds 3 cards, one
        // placed per turn.
        Battle(fire: 4, levels: "[{\"1\":[\"灰狼\",\"火精灵\",\"火精灵\"]}]");
        Play("测试核心", 0, 0);
        Engine.Frame();
        Follower core = F(0, 0);
        NextTurn();
        Follower e1 = mg.Map.Values.Select(m => m.GridFollower).Single(f => f != null && f.Master == mg.敌人);
        // The bot placed one of its three cards, leaving two.
        Assert.Equal(2, AIManager.instance.bot.玩家牌库.Count);
        Assert.Equal(2, mg.回合数);
        Assert.True(mg.玩家.turn && mg.enamyendturn);
        // Three were left after the core was played, and one is drawn at the new turn, emptying
        // the deck.
        Assert.Equal(4, mg.玩家手牌.Count);                   // 3 left + 1 drawn
        Assert.Empty(mg.玩家.玩家牌库);
        Assert.True(mg.下一回合按钮.interactable);
        Assert.Equal(100, core.Life);                         // the bot's follower came after its attacks
        Assert.Equal("灰狼", e1.Name);
        NextTurn();                                            // round 2: the bot places again, e1 hits the core
        Assert.Equal(0, e1.Life);                             // countered by the core
        Assert.Equal("火精灵", mg.Map.Values.Single(m => m.GridFollower != null && m.GridFollower.Master == mg.敌人).GridFollower.Name);
        Assert.Equal(3, mg.回合数);
        // 100 minus 95 is 5: 3 from e1's attack plus 2 for drawing from the empty deck.
        Assert.Equal(95, core.Life);                          // 3 from e1, 2 for drawing from the empty deck
        Assert.Equal("牌库已空", Tip);
        // The empty cells are listed before any is filled, so filling them does not alter the
        // sequence being walked.
        foreach (MapGrid m in mg.Map.Values.Where(m => m.GridFollower == null).ToList())
        {
            mg.PutNewFollower(FollowerFactory.GetFollower("城墙"), m.GridPos, mg.玩家);
        }
        NextTurn();
        NextTurn();                                            // round 4: no free cell, the bot keeps its card
        Assert.Equal(5, mg.回合数);
        // The bot placed a second card in round 2, then had no free cell, so one card stays in its
        // deck.
        Assert.Single(AIManager.instance.bot.玩家牌库);
        Assert.True(mg.下一回合按钮.interactable);
        NoErrors();
    }

    [Fact]
    public void TimedBuff_TriggerCounter_AndDelayedAction_CountDownOverTurns()
    {
        Battle();
        Play("测试核心", 0, 0);
        Follower core = F(0, 0);
        Follower farmer = Summon("布莱恩农夫", 1, 0), fire = Summon("火精灵", 2, 0);
        // The counter fires at 0 and adds 2 to the core each time: 100, then 102, then 104.
        farmer.等待触发效果回合数 = 2;
        fire.AddBuff(new Buff_dongjie(2));
        NextTurn();                                            // round 2: counter 2 -> 1
        Assert.Equal(100, core.Life);
        Assert.Equal(1, fire.buff.Single().keepTurns);
        Follower e = Enemy("火精灵", 3, 0, 0, 6);
        // The frozen fire spirit's attack does nothing, so e keeps 6.
        Drag(2, 0, 3, 0);                                     // frozen
        Assert.Equal(6, e.Life);
        mg.CreateCard("暗杀密令");
        mg.玩家.玩家的资源数 = 4;
        // The delayed card costs 4 here, leaving 0 points, and targets e.
        Play("暗杀密令", 3, 0);
        Assert.Equal(0, mg.玩家.玩家的资源数);
        NextTurn();                                            // round 3: counter 1 -> 0 fires; the buff ends
        Assert.Equal(102, core.Life);
        Assert.Empty(fire.buff);
        // The freeze has ended, so the attack lands: 6 minus 3 leaves 3.
        Drag(2, 0, 3, 0);
        Assert.Equal(3, e.Life);                              // the delayed action is one turn away
        NextTurn();                                            // round 4: counter 0 fires again; the delay is over
        Assert.Equal(104, core.Life);
        Assert.Null(F(3, 0));
        farmer.等待触发效果回合数 = -1;                         // below 0: off
        NextTurn();
        Assert.Equal(104, core.Life);
        NoErrors();
    }

    [Fact]
    public void NumberPanel_ForFollowerAndCard_AndChooseMode()
    {
        Battle();
        Play("测试核心", 0, 0);
        Follower core = F(0, 0);
        Follower test = Summon("测试随从", 1, 1);
        // The panel's slider runs from 2 to 4; choosing 3 raises the core from 100 to 103.
        NextTurn();                                            // 测试随从 asks for a number at its turn start
        Assert.Same(test, mg.isWaitingFollower);
        Assert.True(Engine.Find("选择数字面板") && Engine.Find("ensureChose"));
        Assert.Equal("选择一个数字", mg.数字面板说明文字.text);
        Assert.Equal(2, mg.数字.minValue);
        Assert.Equal(4, mg.数字.maxValue);
        // The end-turn click is ignored while a follower waits for its number, so the turn stays
        // with the player.
        Engine.Click(mg.下一回合按钮.gameObject);               // the turn can't end while waiting
        Engine.Frame();
        Assert.True(mg.玩家.turn);
        mg.数字.value = 3;
        Assert.True(Engine.Click(mg.ensureChose.gameObject));
        Assert.Equal(103, core.Life);
        Assert.Null(mg.isWaitingFollower);
        Assert.False(Engine.Find("选择数字面板"));

        mg.CreateCard("未知智慧");
        mg.玩家.玩家的资源数 = 5;
        // The count includes the newly created card, so drawing 2 and spending it leaves one more
        // than this count.
        int hand = mg.玩家手牌.Count;
        Play("未知智慧", 3, 3);
        Engine.Frame();
        Assert.True(Engine.Find("选择数字面板"));
        // Cancelling leaves the points at 5 and the hand count unchanged.
        Assert.True(Engine.Click(mg.取消按钮.gameObject));     // cancelled: back into the hand, unpaid
        Engine.RunFrames(2);
        Assert.False(Engine.Find("选择数字面板"));
        Assert.Null(mg.isWaitingCard);
        Assert.Equal(5, mg.玩家.玩家的资源数);
        Assert.Equal(hand, mg.玩家手牌.Count);
        Play("未知智慧", 3, 3);
        mg.数字.value = 2;
        Assert.True(Engine.Click(mg.ensureChose.gameObject));
        Engine.RunFrames(2);
        Assert.Equal(101, core.Life);
        Assert.Equal(0, mg.玩家.玩家的资源数);
        Assert.Equal(hand + 1, mg.玩家手牌.Count);            // drew 2, the card is gone

        mg.CreateCard("对调");
        mg.玩家.玩家的资源数 = 4;
        // The swap card enters a mode that expects two followers to be picked before confirming.
        Play("对调", 3, 3);
        Assert.True(mg.waitchosing);
        GameObject coreGo = mg.MapGO[new Vector2Int(0, 0)], testGo = mg.MapGO[new Vector2Int(1, 1)];
        Engine.SendMouse(coreGo, "OnMouseDown");
        // The child at index 8 of a follower's object shows it is selected; the failed confirm
        // hides it again.
        Assert.True(coreGo.transform.GetChild(8).gameObject.activeSelf);
        Engine.Click(mg.ensureChose.gameObject);                // one is not enough: the choice is cleared
        Assert.Equal("必须选择2个随从", Tip);
        Assert.Empty(mg.chosedObjects);
        Assert.False(coreGo.transform.GetChild(8).gameObject.activeSelf);
        Assert.True(mg.waitchosing);
        Engine.SendMouse(coreGo, "OnMouseDown");
        Engine.SendMouse(testGo, "OnMouseDown");
        Engine.Click(mg.ensureChose.gameObject);
        Engine.RunFrames(10);
        Assert.False(mg.waitchosing);
        // The swap exchanges both the followers in the map and their objects, and moves each
        // object to its new cell's centre.
        Assert.Same(test, F(0, 0));
        Assert.Same(core, F(1, 1));
        Assert.Same(testGo, mg.MapGO[new Vector2Int(0, 0)]);
        Assert.Same(coreGo, mg.MapGO[new Vector2Int(1, 1)]);
        Assert.Equal(Centre(1, 1), coreGo.transform.position);
        Assert.Equal(0, mg.玩家.玩家的资源数);
        Assert.False(InHand("对调"));
        NoErrors();
    }

    [Fact]
    public void Defeat_WhenTheCoreDies()
    {
        Battle();
        Play("测试核心", 0, 0);
        Engine.Frame();
        // An enemy with 200 attack kills the 100-life core during the bot's turn.
        Enemy("火精灵", 4, 4, 200, 6);
        NextTurn();
        Assert.True(mg.GameOver);
        Assert.True(Engine.Find("结束面板"));
        Assert.Equal("失败", mg.结束文本.text);
        Assert.False(mg.下一回合按钮.interactable);
        // After game over, calling EndTurn directly leaves the turn with the player, and the play
        // below is still refused.
        mg.EndTurn();
        Assert.True(mg.玩家.turn);
        mg.玩家.玩家的资源数 = 10;
        Play("火精灵", 2, 2);
        Assert.Null(F(2, 2));
    }

    [Fact]
    public void LevelVictory_NextLevelResetsTheBoard_LastLevelWins()
    {
        // Two level keys make two levels; the mode name appears in the floor text.
        Battle(levels: "[{\"1\":[],\"2\":[]}]", mode: "无尽高塔");
        Assert.Equal("无尽高塔 第1层", Engine.Find("层数文字").GetComponent<UnityEngine.UI.Text>().text);
        for (int level = 1; level <= 2; level++)
        {
            Play("测试核心", 0, 0);
            Summon("火精灵", 1, 0);
            NextTurn();
            // A 3-life enemy core dies to the fire spirit's 3-point attack, which ends the level.
            Enemy("测试核心", 4, 4, 0, 3);
            Drag(1, 0, 4, 4);
            Engine.RunFrames(5);
            // Only after the first level is the board checked for a reset: empty cells, round 1,
            // and the core back in hand.
            if (level == 1)                                  // the next level starts over
            {
                Assert.False(mg.GameOver);
                Assert.Equal(2, AIManager.instance.nowLevel);
                Assert.All(mg.Map.Values, m => Assert.Null(m.GridFollower));
                Assert.All(mg.MapGO.Values, g => Assert.Null(g));
                Assert.Equal(1, mg.回合数);
                Assert.True(mg.玩家.turn && mg.enamyendturn);
                Assert.True(InHand("测试核心"));
                Assert.False(mg.下一回合按钮.interactable);
                Assert.Equal("无尽高塔 第2层", Engine.Find("层数文字").GetComponent<UnityEngine.UI.Text>().text);
            }
        }
        // The second loop pass clears the last level, so the game ends in victory.
        Assert.True(mg.GameOver);
        Assert.Equal("胜利", mg.结束文本.text);
        Assert.Equal("无尽高塔 已登顶，挑战胜利！", Engine.Find("层数文字").GetComponent<UnityEngine.UI.Text>().text);
        NoErrors();
    }
}
