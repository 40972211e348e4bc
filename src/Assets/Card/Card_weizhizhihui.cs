/*
 * Spell played in two steps. OnUsed opens a number panel bounded by min and the free hand space.
 * WaitForNum, called with the chosen number, takes that much Life from 玩家的核心, draws that many
 * cards, flashes and sets isUsed.
 */
using UnityEngine;

public class Card_weizhizhihui : Card
{
    /// <summary>
    /// min is only read, so it keeps the int default 0 as the panel's lower bound.
    /// </summary>
    private int min;
    private int max;
    public Card_weizhizhihui()
    {
        Name = "未知智慧";
        类型 = 卡牌类型.法术;
        NeedPoint = false;
        ConsumePoints = 5;
        AbilityDescribe = "支付X点我方核心生命，抽X张牌，但不得超过手牌上限";
        最大张数 = 3;
        flashEffect = false;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            // Example: 玩家手牌上限 10 with 7 cards in hand gives max 3.
            max = maingame.玩家.玩家手牌上限 - maingame.玩家手牌.Count;
            maingame.数字.minValue = min;
            maingame.数字.maxValue = max;
            maingame.选择数字面板.SetActive(true);
            maingame.数字面板说明文字.text = "选择扣除核心随从的生命值(不视为受到伤害)";
            maingame.ensureChose.gameObject.SetActive(true);
            return true;
        }

        return false;
    }

    public override void WaitForNum(int num)
    {
        base.WaitForNum(num);
        // Life is lowered directly rather than through HurtAction.hurt, then pushed with Sync.
        maingame.玩家.玩家的核心.Life -= num;
        maingame.Sync(maingame.玩家.玩家的核心.Position,maingame.玩家.玩家的核心);
        for (int i = 0; i < num; i++)
        {
            maingame.CreateCard();
        }
        FlashOnUsed();
        isUsed = true;
    }
}
