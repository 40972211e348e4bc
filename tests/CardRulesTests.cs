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
        Follower target = Enemy("火精灵", 2, 2, 0, 8);
        Follower behind = Enemy("火精灵", 4, 2, 0, 8);
        Follower aside = Enemy("火精灵", 3, 3, 0, 8), nearer = Enemy("火精灵", 1, 2, 0, 8);
        Drag(1, 0, 2, 2);
        Assert.True(InHand("星辰碎片"));
        Drag(0, 2, 2, 2);                                     // same row: the target and the enemies behind it are hurt
        Assert.Equal(8 - 4, behind.Life);
        Assert.Equal(8 - 3 - 4, target.Life);
        Assert.Equal(8, aside.Life);                          // off the line
        Assert.Equal(8, nearer.Life);                         // on it, but not behind the target
        Drag(0, 2, 4, 2);                                     // its one attack is used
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
        Engine.RunFrames(8);                                  // its row of 西瓜, one by one while the game runs on
        Assert.Equal(1, mg.Map.Values.Count(m => m.GridFollower?.Name == "西瓜"));
        Engine.RunFrames(20);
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

    [Fact]
    public void BotTurn_AttacksLandBeforeMyTurn_ItsFollowersEndTheirTurn_ItsArcherHurtsMyFollowers()
    {
        Battle();
        Play("测试核心", 0, 0);
        Follower wall = Summon("城墙", 2, 2);                   // a guard: both bot followers attack it
        wall.AddBuff(new Buff_dongjie(3), true);
        Follower behind = Summon("火精灵", 2, 1);
        Follower dragon = Enemy("龙皇格里芬厄斯", 2, 3, 3, 40), archer = Enemy("亡灵弓箭手", 2, 4, 4, 10);
        Engine.Click(mg.下一回合按钮.gameObject);
        for (int i = 0; i < 30 && !mg.玩家.turn; i++)
        {
            Engine.Frame();
        }
        Assert.Equal(10 - 4 - 4, wall.Life);                  // 3 + 1 for the frozen wall, and the archer's 4
        Assert.Equal(3, dragon.Attack);                        // lost at the end of its turn
        Assert.Equal(40, dragon.Life);                         // behind the wall from the archer, but its own
        Assert.Equal(6 - 4, behind.Life);                      // behind the wall in the archer's line
        Assert.Equal(100, F(0, 0).Life);                       // off its line
        Assert.Equal(0, archer.剩余攻击次数);
        NoErrors();
    }

    [Fact]
    public void DatushuguanDrawsOnlyForItsOwner_XiaotuanzinvpuHealsOnlyMaids_DujitangAloneLetsTheTurnsGoOn()
    {
        Battle();
        Play("测试核心", 0, 0);
        Summon("大图书馆", 1, 1);
        Enemy("大图书馆", 3, 3, 0, 8);
        int hand = mg.玩家手牌.Count;
        Summon("小精灵", 1, 2);                               // an elf next to my library: I draw
        Engine.RunFrames(10);
        Assert.Equal(hand + 1, mg.玩家手牌.Count);
        Enemy("小精灵", 3, 4, 0, 3);                           // next to the bot's
        Engine.RunFrames(10);
        Assert.Equal(hand + 1, mg.玩家手牌.Count);
        mg.玩家.玩家牌库.Clear();
        Summon("小精灵", 2, 1);                               // nothing to draw
        Engine.RunFrames(10);
        Assert.Equal(100 - 2, F(0, 0).Life);
        Summon("小团子女仆", 4, 1);
        Follower fire = Summon("火精灵", 3, 1);
        mg.PutNewFollower(FollowerFactory.GetFollower("打扫女仆"), new Vector2Int(4, 2), mg.玩家);
        Engine.Frame();
        Summon("毒鸡汤", 0, 4);                               // played from the hand: no 催逝员 of its own
        NextTurn();
        Assert.Equal(3 + 3, F(4, 2).Life);
        Assert.Equal(6, fire.Life);                           // not a maid
        NextTurn();
        NextTurn();                                           // the soup's third turn
        Assert.True(mg.下一回合按钮.interactable);
        NoErrors();
    }

    [Fact]
    public void HebianduxieAndHuiyinggongjianshou_OnlyTheirOwnLineCounts()
    {
        Battle();
        Play("测试核心", 0, 0);
        Follower above = Summon("火精灵", 2, 3), diagonal = Summon("火精灵", 3, 3);
        Summon("灰鹰弓箭手", 4, 1);
        Summon("灰鹰弓箭手", 4, 0);
        NextTurn();
        Enemy("河边毒蝎", 2, 2, 0, 20);
        Drag(3, 3, 2, 2);                                     // one row up, another column
        Assert.Equal(6, diagonal.Life);
        Drag(2, 3, 2, 2);                                     // right above it: 3 back
        Assert.Equal(6 - 3, above.Life);
        Follower row = Enemy("火精灵", 0, 1, 0, 8), other = Enemy("火精灵", 1, 3, 0, 8);
        Drag(4, 1, 0, 1);                                     // left of the archer in its row: double
        Assert.Equal(8 - 4, row.Life);
        Drag(4, 0, 1, 3);                                     // further left, another row
        Assert.Equal(8 - 2, other.Life);
        NoErrors();
    }

    [Fact]
    public void FansheshuReturnsToTheHandOrWhenFullToTheDeck_OnlyMyTotemDrawsForMe()
    {
        Battle();
        Play("测试核心", 0, 0);
        mg.PutNewFollower(FollowerFactory.GetFollower("恩典图腾"), new Vector2Int(4, 0), mg.玩家);
        Enemy("恩典图腾", 4, 4, 0, 14);
        Summon("小精灵", 1, 1);
        Summon("小精灵", 2, 1);
        int deck = mg.玩家.玩家牌库.Count;
        mg.玩家.玩家的资源数 = 6;
        mg.CreateCard("反射术");
        Play("反射术", 1, 1);
        Engine.RunFrames(2);
        Assert.Null(F(1, 1));
        Assert.True(InHand("小精灵"));
        Assert.Equal(deck, mg.玩家.玩家牌库.Count);
        int hand = mg.玩家手牌.Count;
        NextTurn();
        Assert.Equal(hand + 2, mg.玩家手牌.Count);             // the turn's draw and my totem's
        deck = mg.玩家.玩家牌库.Count;
        mg.CreateCard("反射术");
        while (mg.玩家手牌.Count < mg.玩家.玩家手牌上限)
        {
            mg.CreateCard("火精灵");
        }
        Play("反射术", 2, 1);
        Engine.RunFrames(2);
        Assert.Null(F(2, 1));
        Assert.Equal(deck + 1, mg.玩家.玩家牌库.Count);
        Assert.Equal("小精灵", mg.玩家.玩家牌库.Last());
        NoErrors();
    }
}
