/*
 * Tests that the league battle board shows what the followers behind it hold. Each test builds a
 * battle with the MainGameTests helpers, plays or summons followers, and then checks the board
 * objects, looked up by cell, for names, attack and life text, buff labels, markers and their
 * position at the cell centre. Several tests also check that the follower and its board object
 * point at each other, and that only one map cell holds a follower after it changes or moves.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static MainGameTests;

/// <summary>What the board shows against the followers behind it, in the league battle scene.</summary>
public class BattleDisplayTests : System.IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards, so Engine.Log is
    /// cleared after every test.
    /// </summary>
    public void Dispose() => Engine.Log = null;

    static FollowerinObj Obj(int x, int y) => mg.MapGO[new Vector2Int(x, y)].GetComponent<FollowerinObj>();

    static void Shows(int x, int y, string name, int attack, int life)
    {
        FollowerinObj fio = Obj(x, y);
        // The three texts are compared as one tuple, so a failure reports all of them together.
        Assert.Equal((name, attack.ToString(), life.ToString()), (fio.followername.text, fio.followerattack.text, fio.followerlife.text));
        Assert.Equal(Centre(x, y), fio.transform.position);
    }

    [Fact]
    public void Polymorph_ShowsTheNewFollowersNumbers()
    {
        Battle();
        Play("测试核心", 0, 0);
        Enemy("西瓜", 2, 2, 0, 6);
        mg.CreateCard("变形术");
        mg.玩家.玩家的资源数 = 3;
        Play("变形术", 2, 2);
        Engine.Frame();
        Assert.Equal("硬壳甲虫", F(2, 2).Name);
        // The board object at 2,2 must now show the new follower's numbers, 1 attack and 5 life,
        // not the melon's 0 and 6.
        Shows(2, 2, "硬壳甲虫", 1, 5);
        NoErrors();
    }

    [Fact]
    public void SeedGrowsOnItsOwnCell_LinkedAndShown_OnOneCellOnly()
    {
        Battle();
        Play("测试核心", 4, 4);
        Summon("厄花之种", 1, 0);
        Follower assassin = Summon("隐罗密卫", 3, 0);
        NextTurn();
        NextTurn();                                            // the counter reaches 0: it grows
        Follower flower = F(1, 0);
        Assert.Equal("巨厄花", flower.Name);
        Assert.Equal(new Vector2Int(1, 0), flower.Position);
        // The follower and its board object must refer to each other both ways.
        Assert.Same(Obj(1, 0), flower.followerinobj);
        Assert.Same(flower, Obj(1, 0).follower);
        Shows(1, 0, "巨厄花", 5, 10);
        // Exactly one map cell holds the grown flower, with no copy left behind.
        Assert.Single(mg.Map.Values, m => m.GridFollower == flower);
        Drag(3, 0, 3, 1, frames: 0);                          // a move syncs as it starts sliding
        Assert.Single(mg.Map.Values, m => m.GridFollower == assassin);
        NoErrors();
    }

    [Fact]
    public void SwapWithAnEnemy_MovesBothObjects()
    {
        Battle();
        Play("测试核心", 0, 0);
        Engine.Frame();
        Follower core = F(0, 0), melon = Enemy("西瓜", 2, 2, 0, 6);
        GameObject coreGo = mg.MapGO[new Vector2Int(0, 0)], melonGo = mg.MapGO[new Vector2Int(2, 2)];
        mg.CreateCard("对调");
        mg.玩家.玩家的资源数 = 4;
        Play("对调", 3, 3);
        Engine.SendMouse(coreGo, "OnMouseDown");
        Engine.SendMouse(melonGo, "OnMouseDown");
        Engine.Click(mg.ensureChose.gameObject);
        Engine.RunFrames(10);
        Assert.Same(melon, F(0, 0));
        // Both the followers and their GameObjects must have swapped cells, and each object must
        // have moved to its new cell centre.
        Assert.Same(core, F(2, 2));
        Assert.Same(melonGo, mg.MapGO[new Vector2Int(0, 0)]);
        Assert.Same(coreGo, mg.MapGO[new Vector2Int(2, 2)]);
        Shows(0, 0, "西瓜", 0, 6);
        Shows(2, 2, "测试核心", 3, 100);
        NoErrors();
    }

    [Fact]
    public void TimedBuffLabel_FollowsTheCountdown()
    {
        Battle();
        Play("测试核心", 0, 0);
        Follower fire = Summon("火精灵", 1, 0);
        // keepTurns 3 becomes 2 after one turn, so buffstring gives 神佑 + 10 + "(2)".
        fire.AddBuff(new Buff_GodBlees(10) { keepTurns = 3 });
        NextTurn();
        Assert.Equal(2, fire.buff.Single().keepTurns);
        Transform boxes = Obj(1, 0).buffinfoboxes;
        // The new buff's box is the last child, and its first child holds the label text.
        Assert.Equal("神佑10(2)", boxes.GetChild(boxes.childCount - 1).GetChild(0).GetComponent<TMPro.TextMeshPro>().text);
        NoErrors();
    }

    [Fact]
    public void MoveMarker_ShowsAgainOnLaterTurns()
    {
        Battle();
        Play("测试核心", 0, 0);
        Summon("隐罗密卫", 0, 4);
        // The test relies on the move marker being child 10 of the board object.
        Transform marker = Obj(0, 4).transform.GetChild(10);
        Drag(0, 4, 1, 4);
        // The marker hides once the follower has moved this turn.
        Assert.False(marker.gameObject.activeSelf);
        NextTurn();
        // On the next turn the marker shows again, with "1" as its text.
        Assert.True(marker.gameObject.activeSelf);
        Assert.Equal("1", marker.GetComponent<TextMesh>().text);
        NoErrors();
    }
}
