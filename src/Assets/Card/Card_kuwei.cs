/*
 * Targeted spell that kills a follower whose Life is below 5. It fails on an empty cell or when
 * Life is 5 or more.
 */
using UnityEngine;

public class Card_kuwei : Card
{
    public Card_kuwei()
    {
        Name = "枯萎";
        AbilityDescribe = "使一个生命值低于5的目标死亡";
        NeedPoint = true;
        ConsumePoints = 3;
        最大张数 = 3;
        类型 = 卡牌类型.法术;
        }

    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            if (maingame.Map[mg].GridFollower != null && maingame.Map[mg].GridFollower.Life < 5)
            {
                // The damage is Life+99, well above the remaining Life; a follower with Life 4
                // takes 103.
                HurtAction.hurt(maingame.Map[mg].GridFollower,maingame.Map[mg].GridFollower.Life+99,this);
                return true;
            }

          
        }

        return false;
    }
}
