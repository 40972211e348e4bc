using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Buff rules (Follower.AddBuff/OnTurnBegin) and the damage rules of HurtAction that rest on them, on the league battle board.</summary>
public class BuffRulesTests
{
    static MainGame mg => MainGame.Instance;

    /// <summary>The league battle as Login opens it, with the given build (bare names; an empty bot level).</summary>
    static void Battle(string deck = "")
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        Engine.Log = TextWriter.Null;
        PlayerPrefs.SetInt("ServerPort", 1);
        PlayerPrefs.SetString("BattleBuild", "b");
        Login login = new GameObject("Login").AddComponent<Login>();
        login.build["b"] = deck;
        // One bot level with no followers, so the bot summons nothing of its own.
        login.LeagueModeLevel = JArray.Parse("[{\"1\":[]}]");
        Scenes.RegisterAll();
        SceneManager.LoadSceneNow("LeagueBattle");
        Engine.Frame();
    }

    /// <summary>Summons by name; the bot's EPNFACP answer makes it arrive (JumpToMap) in the next frames.</summary>
    static Follower Put(string name, int x, int y, Player owner)
    {
        Follower f = FollowerFactory.GetFollower(name);
        mg.PutNewFollower(f, new Vector2Int(x, y), owner);
        Engine.RunFrames(3);
        return f;
    }

    static Buff B(string name, int level, int turns = -1) => Factory_Buff.GetBuff(name, level, turns);

    /// <summary>What the follower's buff boxes show.</summary>
    static string Boxes(Follower f)
    {
        Transform t = f.followerinobj.buffinfoboxes;
        // Joins each box's text in child order, for example "压制5,中毒1(2)".
        return string.Join(",", Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).GetComponentInChildren<TextMeshPro>().text));
    }

    [Fact]
    public void Buffs_stack_by_name_and_timed_ones_run_out_at_their_owners_turn_begin()
    {
        Battle();
        Follower f = Put("火精灵", 0, 0, mg.玩家);
        f.AddBuff(B("压制", 2));
        f.AddBuff(B("压制", 3));
        f.AddBuff(B("中毒", 1, 2));
        // The two 压制 buffs merge into one of level 5, so 中毒 is the second entry.
        Buff poison = f.buff[1];
        Engine.Frame();
        Assert.Equal("压制5,中毒1(2)", Boxes(f));

        // After two turn ends, the 2-turn poison must be gone at the player's turn 3 begin, with
        // its buffbearer cleared.
        for (int turn = 2; turn <= 3; turn++)
        {
            mg.EndTurn(); // the bot plays its (empty) turn and answers YourTurn
            Engine.RunFrames(3);
            Assert.True(mg.玩家.turn);
            Assert.Equal(turn, mg.回合数);
        }
        Assert.Equal(new[] { "压制5" }, f.buff.Select(b => b.buffstring));
        Assert.Null(poison.buffbearer);
        Engine.Frame();
        Assert.Equal("压制5", Boxes(f));
        Assert.Equal(0, Engine.ErrorCount);
    }

    [Fact]
    public void Kuangrezhanbei_pays_and_poison_hurts_the_attacker()
    {
        Battle();
        Follower enemy = Put("火精灵", 4, 4, mg.敌人);

        // 源流精灵 takes 狂热战备1 on arrival: it pays when it is hurt and when its own core is
        Follower core = Put("星辰法师", 1, 0, mg.玩家);
        mg.玩家.玩家的核心 = core; // as CardFollower.OnUsed sets it
        Follower collector = Put("源流精灵", 2, 0, mg.玩家);
        Assert.Equal("狂热战备1", collector.checkBuff("狂热战备").buffstring);
        int points = mg.玩家.玩家的资源数;
        HurtAction.hurt(enemy, collector, 3);
        // Life 32 after 3 damage means 源流精灵 starts at 35.
        Assert.Equal(32, collector.Life);
        // Each hurt, to the collector or to its own core, pays 1 point.
        Assert.Equal(points + 1, mg.玩家.玩家的资源数);
        int coreLife = core.Life;
        HurtAction.hurt(enemy, core, 2);
        Assert.Equal(coreLife - 2, core.Life);
        Assert.Equal(points + 2, mg.玩家.玩家的资源数);

        // the poisoned follower attacks the way a click does (OnAimEffect), with its turn's attacks
        Follower poisoned = Put("火精灵", 3, 0, mg.玩家);
        poisoned.AddBuff(B("中毒", 2));
        poisoned.剩余攻击次数 = poisoned.每回合攻击次数;
        Assert.True(poisoned.OnAimEffect(enemy));
        Engine.RunSeconds(1);
        // Both 火精灵 start at 6 life and 3 attack, so the enemy ends at 6 − 3 = 3.
        Assert.Equal(3, enemy.Life);
        Assert.Equal(6 - 3 - 2, poisoned.Life); // the counterattack and the poison
        Assert.Equal(0, Engine.ErrorCount);
    }

    [Fact]
    public void Shenyou_blocks_small_hits_a_hit_lands_once_zhansha_kills_at_its_level_and_every_expired_buff_goes()
    {
        Battle();
        Follower enemy = Put("火精灵", 4, 4, mg.敌人);
        Follower blessed = Put("火精灵", 0, 0, mg.玩家);
        blessed.AddBuff(B("神佑", 3));
        HurtAction.hurt(enemy, blessed, 2);
        Assert.Equal(6, blessed.Life); // below 3: blocked
        HurtAction.hurt(enemy, blessed, 3);
        // A hit of 3, equal to the 神佑 level, lands in full: 6 becomes 3.
        Assert.Equal(3, blessed.Life);

        Follower twoBuffs = Put("火精灵", 1, 0, mg.玩家);
        twoBuffs.AddBuff(B("压制", 1));
        twoBuffs.AddBuff(B("中毒", 1));
        HurtAction.hurt(enemy, twoBuffs, 2);
        // With 压制 and 中毒 both present, the 2 damage is taken only once: 6 becomes 4.
        Assert.Equal(4, twoBuffs.Life);

        enemy.AddBuff(B("斩杀", 6));
        Follower bare = Put("火精灵", 2, 0, mg.玩家);
        HurtAction.hurt(enemy, bare, 1);
        // 斩杀6 on the attacker turns a 1-damage hit into a kill of a target whose life of 6 equals
        // the level.
        Assert.Equal(0, bare.Life);

        Follower frozen = Put("火精灵", 3, 0, mg.玩家);
        frozen.AddBuff(B("冻结", 1));
        frozen.AddBuff(B("中毒", 1, 1));
        frozen.OnTurnBegin(mg.回合数 + 1); // in the player's turn, Master.turn is true
        // Both buffs must be gone after this one turn begin; none may be left behind.
        Assert.Empty(frozen.buff);
    }

    [Fact]
    public void A_newly_registered_card_is_built_by_name_and_summons_its_follower()
    {
        Battle("行军蚁(普通),行军蚁(普通),行军蚁(普通),行军蚁(普通),行军蚁(普通)");
        // Of five cards, three start in hand and two stay in the deck.
        Assert.Equal(3, mg.玩家手牌.Count(c => c is CardFollower_xingjunyi));
        Assert.Equal(2, mg.玩家.玩家牌库.Count);

        GameObject go = mg.玩家手牌游戏物体[0]; // play it by dragging it onto cell (2,2)
        Input.mousePosition = go.transform.position;
        Engine.SendMouse(go, "OnMouseDown");
        Engine.SendMouse(go, "OnMouseDrag");
        Engine.Frame();
        // The drop point lies inside cell (2,2).
        Input.mousePosition = new Vector3(2.5f, 2.5f, 0);
        Engine.SendMouse(go, "OnMouseDrag");
        Engine.Frame();
        Engine.SendMouse(go, "OnMouseUp");
        Engine.RunSeconds(1);

        Follower ant = mg.Map[new Vector2Int(2, 2)].GridFollower;
        Assert.IsType<Follower_xingjunyi>(ant);
        Assert.Equal((3, 3), (ant.Attack, ant.Life));
        Assert.NotNull(Engine.Find("随从:行军蚁"));
        // its arrival draws the deck's other 行军蚁 (CreateCard("行军蚁") finds the card now)
        Assert.Empty(mg.玩家.玩家牌库);
        Assert.Equal(4, mg.玩家手牌.Count(c => c is CardFollower_xingjunyi));
        mg.LeagueModeAddMsg("EPNF:4,4:行军蚁:3,3"); // the bot's summon goes through FollowerFactory
        Engine.Frame();
        Assert.IsType<Follower_xingjunyi>(mg.Map[new Vector2Int(4, 4)].GridFollower);
        Assert.Equal(0, Engine.ErrorCount);
    }
}
