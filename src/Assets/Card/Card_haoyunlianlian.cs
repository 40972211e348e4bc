/*
 * Spell that draws one card through CreateCard when played. Its BeGeted override draws two more
 * when the card itself is obtained.
 */
using UnityEngine;

public class Card_haoyunlianlian : Card
{
    public Card_haoyunlianlian()
    {
        Name = "好运连连";
        AbilityDescribe = "抽1张牌<br><color=#766F91>【入手】</color>时立即抽2张牌到手牌";
        NeedPoint = false;
        ConsumePoints = 3;
        最大张数 = 2;
        类型 = 卡牌类型.法术;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            MainGame.Instance.CreateCard();
            UseMagic(this);
            return true;
        }

        return false;
    }

    /// <summary>
    /// These two draws come on acquisition and are separate from the draw in OnUsed, so one copy
    /// that is also played gives three draws.
    /// </summary>
    public override void BeGeted()
    {
        base.BeGeted();
        MainGame.Instance.CreateCard();
        MainGame.Instance.CreateCard();
    }
}
