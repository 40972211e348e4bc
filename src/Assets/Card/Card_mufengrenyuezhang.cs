/*
 * One-point untargeted spell that discards one other hand card and then draws one. Which index is
 * removed depends on handPos.
 */
using UnityEngine;

public class Card_mufengrenyuezhang : Card // 名字要加Card
{
    public  Card_mufengrenyuezhang() // 名字要加Card
    {
        Name = "牧风人乐章";
        AbilityDescribe = "弃掉手牌左侧1张牌，抽1张牌";
        ConsumePoints = 1;
        类型 = 卡牌类型.法术;
        NeedPoint = false; // 是否需要指向性
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            // With handPos 0 the card at index 1 is removed, which needs at least two cards in
            // hand. With exactly one card the play fails with a hint.
            if (handPos == 0 && maingame.玩家手牌.Count > 1)
            {
                Debug.Log(maingame.玩家手牌.Count + "Pos:" + handPos);
                maingame.removeHandCard(1);
                maingame.CreateCard();
                return true;
            }
            else if (handPos == 0 && maingame.玩家手牌.Count == 1)
            {
                maingame.显示提示("你无牌可弃");
                return false;
            }
            else if (handPos > 0)
            {
                // Any positive handPos removes the card at index 0 instead.
                maingame.removeHandCard(0);
                maingame.CreateCard();
                return true;
            }

            return false;
        }


        return false;
    }
    
}
