/*
 * Covers the scarecrow league mode, cards read from JSON files and the random card and follower
 * picks, using MainGameTests' battle helpers through the static import. The scarecrow test changes
 * the bot's scarecrow through the adjust UI's input fields and buttons, then attacks it. The JSON
 * test writes a card file, builds the card from it, puts it into the hand and plays it on an
 * enemy. Dispose detaches the engine log after each test.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static MainGameTests;

/// <summary>The jobs the program offers that no other test covers: the scarecrow league mode, JSON cards, the random picks.</summary>
public class JobTests : System.IDisposable
{
    public void Dispose() => Engine.Log = null;

    /// <summary>
    /// Types into the named InputField and clicks the named button; the assertion message names the
    /// button if the click fails.
    /// </summary>
    static void Set(string field, string text, string button)
    {
        Engine.Find(field).GetComponent<InputField>().text = text;
        Assert.True(Engine.Click(Engine.Find(button)), "click " + button);
    }

    [Fact]
    public void Scarecrow_AddAttackAndLife_RefusesOver1000AndBelowZero_ComesBackAt35()
    {
        // The single level "1" lists only 神圣稻草人, so the bot's one placement is the scarecrow.
        Battle(levels: "[{\"1\":[\"神圣稻草人\"]}]", mode: "稻草人模拟赛");
        Assert.True(Engine.Find("稻草人调整UI"));
        Play("测试核心", 0, 0);
        Summon("火精灵", 1, 0);
        NextTurn();                                            // the bot places the scarecrow
        // Single fails if the bot placed no enemy follower or more than one.
        Follower s = mg.Map.Values.Select(m => m.GridFollower).Single(f => f != null && f.Master == mg.敌人);
        Assert.Equal("神圣稻草人", s.Name);
        Set("稻草人攻击力", "1", "设置攻击力按钮");
        Set("稻草人攻击力", "1", "设置攻击力按钮");
        Set("稻草人生命值", "-33", "设置生命值按钮");
        Assert.Equal(2, s.Attack);                             // 0 + 1 + 1
        Assert.Equal(2, s.Life);                               // 35 - 33
        Set("稻草人生命值", "-2", "设置生命值按钮");
        Assert.Equal("生命值必须大于0", Tip);
        Set("稻草人生命值", "1001", "设置生命值按钮");
        Assert.Equal("数值不能大于1000", Tip);
        Assert.Equal(2, s.Life);
        // After the attack and 20 frames the scarecrow is back at 35 life on the same cell, and
        // the game is not over.
        Drag(1, 0, s.Position.x, s.Position.y);
        Engine.RunFrames(20);
        Assert.Equal(35, s.Life);
        Assert.Same(s, F(s.Position.x, s.Position.y));
        Assert.False(mg.GameOver);
        NoErrors();
    }

    [Fact]
    public void CardFromJson_HasTheFilesValues_ActsInBattle_MissingFileGivesNull()
    {
        Battle();
        // The path has no extension: GetCardByJSON is given this path, while the file itself is
        // written as path + ".json".
        string file = Path.Combine(Path.GetTempPath(), "json-card-" + System.Guid.NewGuid().ToString("N"));
        File.WriteAllText(file + ".json", @"{""name"":""测试法术"",""AbilityDescribe"":""+2点，目标+3/+1"",""ConsumePoints"":1,
            ""NeedPoint"":true,""CardType"":""法术"",""BuildMax"":2,""cardSpriteURL"":""Images/测试法术"",
            ""OnUseFromHand"":{""Actions"":[{""name"":""AddPoint"",""num"":2}]},
            ""OnUseInPos"":{""Actions"":[{""name"":""ChangeValue"",""valueType"":""Life"",""value"":3},
                                         {""name"":""ChangeValue"",""valueType"":""Attack"",""value"":1}]}}");
        Card card = CardFactory.GetCardByJSON(file);
        // Deleting the file first means the second GetCardByJSON call meets a missing file, which
        // must give null.
        File.Delete(file + ".json");
        Assert.Equal(("测试法术", Card.卡牌类型.法术, 1, 2), (card.Name, card.类型, card.ConsumePoints, card.最大张数));
        Assert.Null(CardFactory.GetCardByJSON(file));

        Play("测试核心", 0, 0);
        Follower e = Enemy("火精灵", 2, 2, 3, 6);
        mg.CreateCard("火龙的咆哮");                           // a hand card to carry the JSON card
        // Swaps the last hand card in both the hand object's CardinObj and the hand list, so
        // playing by name uses the JSON card.
        mg.玩家手牌游戏物体.Last().GetComponent<CardinObj>().card = mg.玩家手牌[mg.玩家手牌.Count - 1] = card;
        mg.玩家.玩家的资源数 = 1;
        Play("测试法术", 2, 2);
        // Its effects in the target cell traced: life 6 + 3 = 9 and attack 3 + 1 = 4.
        Assert.Equal((9, 4), (e.Life, e.Attack));
        // The card costs 1 of the 1 point, then AddPoint gives 2, leaving 2.
        Assert.Equal(2, mg.玩家.玩家的资源数);
        Assert.False(InHand("测试法术"));
        NoErrors();
    }

    [Fact]
    public void RandomPicks_CoreAndFollowerFromTheirLists_SpellFromTheDeck()
    {
        // The picks are random, so they are repeated many times to cover the choices.
        for (int i = 0; i < 1000; i++)
        {
            Assert.Equal(Follower.系统职介.核心, FollowerFactory.GetRandomCoreFollower().职介);
            Assert.NotNull(FollowerFactory.GetRandomFollower());
        }
        var deck = new List<string> { "火精灵", "火龙的咆哮", "测试核心", "暗杀密令" };
        // The "类型:魔法," filter must return only the deck's two spells, across 20 draws.
        Assert.All(Enumerable.Range(0, 20), _ => Assert.Contains(CardFactory.GetRandomCardFromBuild("类型:魔法,", deck), new[] { "火龙的咆哮", "暗杀密令" }));
        Assert.Null(CardFactory.GetRandomCardFromBuild("类型:魔法,", new List<string> { "火精灵", "测试核心" }));
    }
}
