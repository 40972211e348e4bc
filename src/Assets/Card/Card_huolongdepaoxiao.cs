/*
 * Targeted spell that deals 6 damage through HurtAction.hurt to the follower on the chosen cell
 * and to each follower its GetAroundFollowers returns. An empty cell makes the play fail.
 */
using UnityEngine;

public class Card_huolongdepaoxiao : Card
{
    public Card_huolongdepaoxiao()
    {
        Name = "火龙的咆哮";
        AbilityDescribe = "对目标及周围所有随从造成6伤害";
        NeedPoint = true;
        ConsumePoints = 10;
        最大张数 = 1;
        类型 = 卡牌类型.法术;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        { 
            if (maingame.Map[mg].GridFollower == null)
            {
                return false;
            }
            HurtAction.hurt(maingame.Map[mg].GridFollower, 6,this);
            foreach (var 随从 in maingame.Map[mg].GridFollower.GetAroundFollowers())
            {
                HurtAction.hurt(随从, 6,this);
            }

            return true;
        }

        return false;
    }
}
