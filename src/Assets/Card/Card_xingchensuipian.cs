/*
 * Zero-cost untargeted spell that gives 玩家 3 points through PlayerGetPoints, passing null and the
 * card, then calls UseMagic.
 */
using UnityEngine;

public class Card_xingchensuipian : Card
{
    public Card_xingchensuipian()
    {
        Name = "星辰碎片";
        AbilityDescribe = "获得3点魔力";
        NeedPoint = false;
        ConsumePoints = 0;
        类型 = 卡牌类型.法术;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if(base.OnUsed(mg))
        {
            maingame.PlayerGetPoints(maingame.玩家,3,null,this);
            UseMagic(this);
            return true;
        }

        return false;
    }
}
