using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static MainGameTests;

/// <summary>Cards' and followers' own rules in the league battle scene, against AIManager.</summary>
public class CardRulesTests : IDisposable
{
    public void Dispose() => Engine.Log = null;

    [Fact]
    public void FailedSpellsKeepThePoints_KuweiKillsOnlyBelowFive()
    {
        Battle();
        Play("测试核心", 0, 0);
        Engine.Frame();
        Follower five = Enemy("火精灵", 2, 2, 3, 5);
        Enemy("火精灵", 3, 3, 3, 4);
        foreach (string c in new[] { "变形术", "反射术", "振奋号角", "枯萎" })
        {
            mg.CreateCard(c);
        }
        mg.玩家.玩家的资源数 = 6;
        Play("变形术", 4, 4);
        Assert.Equal("没有目标", Tip);
        Play("反射术", 0, 0);                                 // the core: 目标随从没有对应卡牌
        Play("振奋号角", 2, 2);                               // not one's own
        Play("枯萎", 2, 2);                                   // 5 is not below 5
        Engine.RunFrames(2);
        Assert.Equal(6, mg.玩家.玩家的资源数);
        Assert.True(InHand("变形术") && InHand("反射术") && InHand("振奋号角") && InHand("枯萎"));
        Assert.Equal(5, five.Life);
        Play("枯萎", 3, 3);
        Assert.Equal(3, mg.玩家.玩家的资源数);
        Assert.False(InHand("枯萎"));
        Engine.RunFrames(20);
        Assert.Null(F(3, 3));
        NoErrors();
    }

    [Fact]
    public void XingchenfashiWanglinggongjianshouXingyizhangmenren_AttackThroughTheirOwnOverride()
    {
        Battle();
        Play("测试核心", 0, 0);
        mg.PutNewFollower(FollowerFactory.GetFollower("星辰法师"), new Vector2Int(1, 0), mg.玩家);
        Summon("亡灵弓箭手", 0, 2);
        Summon("形意掌门人", 1, 1);
        Follower mine = Summon("火精灵", 2, 1);
        NextTurn();
        Enemy("火精灵", 2, 2, 0, 8);
        Follower behind = Enemy("火精灵", 4, 2, 0, 8);
        Drag(1, 0, 2, 2);
        Assert.True(InHand("星辰碎片"));
        Drag(0, 2, 2, 2);                                     // same row: the enemies behind the target are hurt
        Assert.Equal(8 - 4, behind.Life);
        Drag(1, 1, 2, 1);                                     // not an enemy
        Assert.Equal("目标不是敌方角色", Tip);
        Assert.Equal(6, mine.Life);
        NoErrors();
    }

    [Fact]
    public void JvdumoguHurtsOnlyEnemies_XiaojinglingGivesItsPointToItsOwner()
    {
        Battle();
        Play("测试核心", 0, 0);
        Summon("剧毒蘑菇", 1, 1);
        Summon("火精灵", 3, 3);
        Follower mine = Summon("火精灵", 1, 2);
        NextTurn();
        Follower e = Enemy("火精灵", 2, 1, 3, 8), near = Enemy("火精灵", 2, 2, 0, 8);
        Enemy("小精灵", 4, 4, 3, 3);
        Drag(1, 1, 2, 1);                                     // the counter-attack kills the mushroom
        Assert.Null(F(1, 1));
        Assert.Equal(8 - 1 - 2, e.Life);
        Assert.Equal(8 - 2, near.Life);
        Assert.Equal(6, mine.Life);
        Assert.Equal(100, F(0, 0).Life);
        int points = mg.玩家.玩家的资源数;
        Drag(3, 3, 4, 4);
        Assert.Null(F(4, 4));
        Assert.Equal(points, mg.玩家.玩家的资源数);
        Assert.Equal(1, mg.敌人.玩家的资源数);
        NoErrors();
    }

    [Fact]
    public void HebianduxiePoisonsOnlyWhenTheAttackLands()
    {
        Battle();
        Play("测试核心", 0, 0);
        Summon("河边毒蝎", 1, 0);
        NextTurn();
        Follower a = Enemy("火精灵", 3, 3, 0, 8), b = Enemy("火精灵", 4, 4, 0, 8);
        Drag(1, 0, 3, 3);
        Drag(1, 0, 4, 4);                                     // the second attack of the turn is refused
        Assert.Equal("中毒", a.buff.Single().buffname);
        Assert.Empty(b.buff);
        NoErrors();
    }

    [Fact]
    public void BotFollowersStartTheirTurn_BuffsRunOutAndTriggersFire()
    {
        Battle();
        Play("测试核心", 0, 0);
        Engine.Frame();
        Follower boss = Enemy("瓜摊老板", 2, 3, 2, 20);
        Engine.RunFrames(20);                                 // its row of 西瓜
        Assert.Equal(4, mg.Map.Values.Count(m => m.GridFollower?.Name == "西瓜"));
        Follower dragon = Summon("湛蓝冰龙", 2, 2);
        Assert.Equal("冻结", boss.buff.Single().buffname);
        NextTurn();                                            // the bot's turn: the freeze ends, each 西瓜 heals it, it attacks
        Assert.Empty(boss.buff);
        Assert.Equal(20 + 4 - 1, boss.Life);
        Assert.Equal(5 - 2, dragon.Life);
        Assert.Equal(100, F(0, 0).Life);
        NoErrors();
    }
}
