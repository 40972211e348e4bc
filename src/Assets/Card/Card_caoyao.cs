/*
 * Targeted spell that heals the follower by 3 through HurtAction.cureNum, then removes its
 * Buff_Poisoning entries through OnRemoveBuff.
 */
using UnityEngine;
using static Card;

public class Card_caoyao : Card
{
    public Card_caoyao() 
    {
        Name = "草药";
        AbilityDescribe = "使目标随从+3生命值<br>移除【中毒】标记";
        NeedPoint = true;
        ConsumePoints = 1;
        最大张数 = 3;
        类型 =  Card.卡牌类型.法术;
    }
    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            if(Card.maingame.Map[mg].GridFollower != null)
            {
                HurtAction.cureNum(Card.maingame.Map[mg].GridFollower, 3,null,this);
                for(int i =0;i< Card.maingame.Map[mg].GridFollower.buff.Count; i++)
                {
                    if (Card.maingame.Map[mg].GridFollower.buff[i].GetType() == typeof(Buff_Poisoning))
                    {
                        Card.maingame.Map[mg].GridFollower.OnRemoveBuff(Card.maingame.Map[mg].GridFollower.buff[i], true);
                    }
                }
                return true;
            }
            // Base checks let targeted spells through on empty grids, so an empty target fails
            // here, with no effect applied.
            return false;
        }
        return false;
    }
}
