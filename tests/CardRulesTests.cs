using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static MainGameTests;

/// <summary>Cards' and followers' own rules in the league battle scene, against AIManager.</summary>
public class CardRulesTests : IDisposable
{
    /// <summary>
    /// Battle points Engine.Log at TextWriter.Null; putting it back here returns logging to the
    /// console for the next test class.
    /// </summary>
    public void Dispose() => Engine.Log = null;

    [Fact]
    public void FailedSpellsKeepThePoints_KuweiKillsOnlyBelowFive()
    {
        Battle();
        Play("测试核心", 0, 0);
        Engine.Frame();
        // Enemy takes x, y, attack, life: this one stands at exactly 5 life, the edge that 枯萎
        // refuses.
        Follower five = Enemy("火精灵", 2, 2, 3, 5);
        Enemy("火精灵", 3, 3, 3, 4);
        Follower spy = Enemy("内城密探", 4, 3, 3, 4);
        Enemy("西瓜", 1, 3, 0, 6);
        foreach (string c in new[] { "变形术", "反射术", "振奋号角", "枯萎", "星之力", "物种入侵" })
        {
            mg.CreateCard(c);
        }
        // With six points, a refusal shows as the count staying at 6; 枯萎 later brings it to 3, so
        // it costs 3.
        mg.玩家.玩家的资源数 = 6;
        Play("变形术", 4, 4);
        Assert.Equal("没有目标", Tip);
        Play("反射术", 0, 0);                                 // the core: 目标随从没有对应卡牌
        Play("振奋号角", 2, 2);                               // not one's own
        Play("枯萎", 2, 2);                                   // 5 is not below 5
        Play("枯萎", 4, 3);                                   // 内城密探 cannot be a spell's target
        Assert.Equal("此随从不能成为法术的目标", Tip);
        Play("星之力", 1, 3);                                 // 西瓜 is not 克莱西亚
        Play("物种入侵", 2, 2);                               // not one's own 魔绿
        Assert.Equal("目标无效", Tip);
        Play("物种入侵", 4, 4);                               // no target
        // Refused cards fly back over a couple of frames before the hand is read.
        Engine.RunFrames(2);
        Assert.Equal(6, mg.玩家.玩家的资源数);
        Assert.True(InHand("变形术") && InHand("反射术") && InHand("振奋号角") && InHand("枯萎") && InHand("星之力") && InHand("物种入侵"));
        Assert.Equal(5, five.Life);
        Assert.Equal(4, spy.Life);
        Play("枯萎", 3, 3);
        Assert.Equal(3, mg.玩家.玩家的资源数);
        Assert.False(InHand("枯萎"));
        // The death plays out over frames before the cell is cleared.
        Engine.RunFrames(20);
        Assert.Null(F(3, 3));
        NoErrors();
    }

    [Fact]
    public void Baozhong_Weizhizhihui_Xingzhili_Wuzhongruqin_DoWhatTheySay()
    {
        Battle();
        Play("测试核心", 0, 0);
        Summon("边陲农夫", 4, 0);                              // 狂热战备: a point when my core is hurt
        Follower mine = Summon("火精灵", 1, 1);
        Summon("小精灵", 3, 1);
        foreach (string c in new[] { "爆种", "爆种", "未知智慧", "星之力", "枯萎" })
        {
            mg.CreateCard(c);
        }
        mg.玩家.玩家的资源数 = 31;
        Play("爆种", 1, 1);                                   // twice on one follower: the turn's end takes both off
        Play("爆种", 1, 1);
        Play("未知智慧", 2, 2);
        mg.数字.value = 2;
        Engine.Click(mg.ensureChose.gameObject);               // pays 2 life, which is no damage
        Engine.RunFrames(2);
        Assert.Equal(100 - 2, F(0, 0).Life);
        // 31, less 2 × 10 for the two 爆种 and 5 for 未知智慧; a point from 边陲农夫 would leave one more.
        Assert.Equal(31 - 20 - 5, mg.玩家.玩家的资源数);
        Play("星之力", 3, 1);
        Play("枯萎", 3, 1);                                   // its death runs 星之力's event
        Engine.RunFrames(30);
        Assert.False(Engine.Find("随从:小精灵"));
        NextTurn();
        Assert.Equal(2, mg.回合数);                           // the turn ended
        // Both 爆种 buffs went at the turn's end, not just one.
        Assert.Empty(mine.buff);
        Summon("剧毒蘑菇", 2, 1);
        Enemy("火精灵", 3, 2, 3, 8);
        mg.CreateCard("物种入侵");
        mg.CreateCard("爆种");
        // 16 points: 物种入侵 takes 6, leaving 10 for the 爆种 that follows.
        mg.玩家.玩家的资源数 = 16;
        Play("物种入侵", 2, 1);                               // its neighbours become 剧毒蘑菇, each of the same controller
        Engine.Frame();
        Assert.Equal(10, mg.玩家.玩家的资源数);
        Assert.Same(mg.玩家, F(1, 1).Master);
        Assert.Equal(("剧毒蘑菇", mg.敌人), (F(3, 2).Name, F(3, 2).Master));
        Play("爆种", 3, 2);                                   // a changed follower takes buffs
        Assert.Equal("神佑4", F(3, 2).buff[0].buffstring);
        NoErrors();
    }

    [Fact]
    public void XingchenfashiWanglinggongjianshouXingyizhangmenren_AttackThroughTheirOwnOverride()
    {
        Battle();
        Play("测试核心", 0, 0);
        // PutNewFollower sets it down directly, with no hand card and no points spent.
        mg.PutNewFollower(FollowerFactory.GetFollower("星辰法师"), new Vector2Int(1, 0), mg.玩家);
        Summon("亡灵弓箭手", 0, 2);
        Summon("形意掌门人", 1, 1);
        Follower mine = Summon("火精灵", 2, 1);
        // These attack only from the next turn, so the turn passes first.
        NextTurn();
        Follower target = Enemy("火精灵", 2, 2, 0, 8);
        Follower behind = Enemy("火精灵", 4, 2, 0, 8);
        Follower aside = Enemy("火精灵", 3, 3, 0, 8), nearer = Enemy("火精灵", 1, 2, 0, 8);
        // 星辰法师's attack on 2,2 puts 星辰碎片 into the hand and takes 3 off the target, the 3 in 8 - 3
        // - 4 below.
        Drag(1, 0, 2, 2);
        Assert.True(InHand("星辰碎片"));
        Drag(0, 2, 2, 2);                                     // same row: the target and the enemies behind it are hurt
        Assert.Equal(8 - 4, behind.Life);
        // 3 from 星辰法师 and 4 from 亡灵弓箭手.
        Assert.Equal(8 - 3 - 4, target.Life);
        Assert.Equal(8, aside.Life);                          // off the line
        Assert.Equal(8, nearer.Life);                         // on it, but not behind the target
        Drag(0, 2, 4, 2);                                     // its one attack is used
        Assert.Equal(8 - 4, behind.Life);
        Drag(1, 1, 2, 1);                                     // not an enemy
        Assert.Equal("目标不是敌方角色", Tip);
        // 6 is 火精灵's full life, so the refused attack did no damage to either side.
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
        // 8 - 1 - 2: the mushroom's hit and 2 more. Near takes the 2 as well, while my 火精灵 at 1,2
        // and the core take none.
        Assert.Equal(8 - 1 - 2, e.Life);
        Assert.Equal(8 - 2, near.Life);
        Assert.Equal(6, mine.Life);
        Assert.Equal(100, F(0, 0).Life);
        int points = mg.玩家.玩家的资源数;
        // My 火精灵 (3 attack) kills the 3-life 小精灵, and its point goes to the bot rather than to me.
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
        // One 中毒 buff, from the first attack only.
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
        // Four 西瓜 after 28 frames in all.
        Assert.Equal(4, mg.Map.Values.Count(m => m.GridFollower?.Name == "西瓜"));
        Follower dragon = Summon("湛蓝冰龙", 2, 2);
        // Summoning 湛蓝冰龙 freezes the boss.
        Assert.Equal("冻结", boss.buff.Single().buffname);
        NextTurn();                                            // the bot's turn: the freeze ends, each 西瓜 heals it, it attacks
        Assert.Empty(boss.buff);
        // Four 西瓜 heal it by 1 each. The dragon's 5 - 2 is the boss's 2 attack.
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
        // Frozen through the bot's turn, which adds the extra 1 counted below.
        wall.AddBuff(new Buff_dongjie(3), true);
        Follower behind = Summon("火精灵", 2, 1);
        Follower dragon = Enemy("龙皇格里芬厄斯", 2, 3, 3, 40), archer = Enemy("亡灵弓箭手", 2, 4, 4, 10);
        Engine.Click(mg.下一回合按钮.gameObject);
        // Waits only until the turn comes back, for at most 30 frames, so the checks see the board
        // just as my turn starts.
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
        // With the deck empty, the draw costs 2 life instead, as the core's 100 - 2 shows.
        mg.玩家.玩家牌库.Clear();
        Summon("小精灵", 2, 1);                               // nothing to draw
        Engine.RunFrames(10);
        Assert.Equal(100 - 2, F(0, 0).Life);
        Summon("小团子女仆", 4, 1);
        Follower fire = Summon("火精灵", 3, 1);
        // 打扫女仆 is put down directly rather than played from the hand.
        mg.PutNewFollower(FollowerFactory.GetFollower("打扫女仆"), new Vector2Int(4, 2), mg.玩家);
        Engine.Frame();
        Summon("毒鸡汤", 0, 4);                               // played from the hand: no 催逝员 of its own
        NextTurn();
        // The maid gains 3 at the turn change, while the 火精灵 next to 小团子女仆 gains none.
        Assert.Equal(3 + 3, F(4, 2).Life);
        Assert.Equal(6, fire.Life);                           // not a maid
        NextTurn();
        NextTurn();                                           // the soup's third turn
        // Ending turns must still be possible after the soup's third turn.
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
        // Its usual 2, as against 1,3 below, doubled in its own row.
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
        // 反射术 on my own 小精灵 sends it back to the hand, and the deck stays the same size.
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
        // Filled up to 玩家手牌上限 with 反射术 counted, so the returned 小精灵 goes to the deck instead.
        while (mg.玩家手牌.Count < mg.玩家.玩家手牌上限)
        {
            mg.CreateCard("火精灵");
        }
        Play("反射术", 2, 1);
        Engine.RunFrames(2);
        Assert.Null(F(2, 1));
        Assert.Equal(deck + 1, mg.玩家.玩家牌库.Count);
        // It is added at the end of the deck.
        Assert.Equal("小精灵", mg.玩家.玩家牌库.Last());
        NoErrors();
    }

    [Fact]
    public void XiehunjitanOnTheEdge_JvdafengcheTurnsPastEmpty_HanyuehaiyaoKeepsGains_YingyanKeepsRefusedArrow()
    {
        Battle();
        Play("测试核心", 0, 0);
        Summon("邪魂祭坛", 4, 2);                              // on the edge: its around reaches off the map
        Summon("邪魂祭坛", 4, 0);                              // in the corner, its three cells taken: no empty cell
        Summon("火精灵", 3, 0);
        Summon("火精灵", 3, 1);
        Summon("火精灵", 4, 1);
        Summon("巨大风车", 1, 2);                              // aims first at 1,3, then 0,3
        Follower haiyao = Summon("寒月海妖", 4, 4);
        var hawk = (Follower_yingyanxiaoduihuoke)Summon("鹰眼小队·霍克", 2, 0);
        mg.玩家.玩家的资源数 = 16;
        mg.CreateCard("波赛尔之怒");
        Play("波赛尔之怒", 4, 4);
        // 波赛尔之怒 gives 寒月海妖 2 attack on top of its 5.
        Assert.Equal(5 + 2, haiyao.Attack);
        Follower target = Enemy("火精灵", 0, 3, 0, 20);
        target.AddBuff(new Buff_dongjie(3), true);            // the bot's follower stays still
        Enemy("灰狼", 2, 4, 3, 3);
        Drag(2, 0, 0, 3);                                      // refused on the turn it is played: no arrow spent
        Assert.Equal(3, hawk.剩余箭数);
        mg.CreateCard("火龙的咆哮");
        Play("火龙的咆哮", 2, 4);
        Engine.RunFrames(20);
        Assert.Null(F(2, 4));                                  // a death the altar remembers
        NextTurn();
        Assert.Equal(5 + 2, haiyao.Attack);                    // the first count to the full moon resets nothing
        Assert.Equal(20, target.Life);                         // 1,3 was empty: the windmill turned on
        NextTurn();
        // On the second turn the windmill reaches 0,3 and hits the frozen target for 3.
        Assert.Equal(20 - 3, target.Life);
        // The 灰狼 killed by 火龙的咆哮 comes back on my side through 邪魂祭坛.
        Follower wolf = mg.Map.Values.Single(m => m.GridFollower?.Name == "灰狼").GridFollower;
        Assert.Same(mg.玩家, wolf.Master);
        Assert.InRange(wolf.Position.x, 3, 4);                 // revived next to the altar
        Assert.InRange(wolf.Position.y, 1, 3);
        Assert.Equal(3, wolf.Attack);                          // not counted as its own neighbour
        NoErrors();
    }

    [Fact]
    public void NingjvjitanHealsTwo_PanlinjvmangNeedsThree_MozhaomahuangCountsEnemies_YunmotaixianCountsEarlierMoss()
    {
        Battle();
        Play("测试核心", 0, 0);
        Summon("凝聚祭坛", 2, 2);
        Summon("火精灵", 2, 1);                                // one own follower next to it, not of 弥法森林
        Follower python = Summon("盘林巨蟒", 0, 4);            // a guard: the bot attacks it
        Summon("蕴魔苔藓", 4, 0);
        Summon("蕴魔苔藓", 4, 1);                              // counts the moss that was there before it
        Enemy("火精灵", 4, 4, 2, 20);
        NextTurn();
        // 凝聚祭坛 heals the core 2 at the turn change.
        Assert.Equal(100 + 2, F(0, 0).Life);
        // The bot's 火精灵 (2 attack) went for the guard.
        Assert.Equal(14 - 2, python.Life);
        Assert.Equal(3, python.buff.Single(b => b.buffname == "压制").bufflevel);   // 2 damage is below 3
        Follower leech = Enemy("魔沼蚂蟥", 3, 4, 1, 3);
        Engine.RunFrames(25);
        // My six are the core, 凝聚祭坛, 火精灵, 盘林巨蟒 and two 蕴魔苔藓. Life grows 2 for each of them: 3 +
        // 12.
        Assert.Equal(1 + 6, leech.Attack);                     // my six followers, not the bot's two
        Assert.Equal(3 + 12, leech.Life);
        Drag(4, 0, 3, 4, 30);                                  // the first moss dies on the counter-attack
        Assert.Null(F(4, 0));
        int points = mg.玩家.玩家的资源数;
        Drag(4, 1, 3, 4, 30);
        Assert.Null(F(4, 1));
        Assert.Equal(points + 2, mg.玩家.玩家的资源数);        // no moss left around: the base 2
        NoErrors();
    }
}
