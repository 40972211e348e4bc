/*
 * Targeted spell that adds 3 Life to 玩家's follower on the chosen cell and syncs it. Each failure
 * shows its own hint: a follower that refuses spells, an empty cell, or a follower of the other
 * side.
 */
using UnityEngine;

public class Card_shengmingzhiguuang : Card
{
    public Card_shengmingzhiguuang()
    {
         Name = "生命之光";
        AbilityDescribe = "回复目标随从3点生命";
        NeedPoint = true;
        ConsumePoints = 2;
        类型 = 卡牌类型.法术;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if(base.OnUsed(mg))
        {
            if (MainGame.Instance.Map[mg].GridFollower !=null && MainGame.Instance.Map[mg].GridFollower.Master == MainGame.Instance.玩家)
            {
                if (MainGame.Instance.Map[mg].GridFollower.CheckCanBeMagiced())
                {
                    MainGame.Instance.Map[mg].GridFollower.Life += 3;
                    MainGame.Instance.Sync(mg,MainGame.Instance.Map[mg].GridFollower);
                    UseMagic(this);
                    return true;
                }
                else
                {
                    MainGame.Instance.显示提示("指定随从无法成为法术的目标");
                    return false;
                }
            }
            else if (MainGame.Instance.Map[mg].GridFollower==null)
            {
                MainGame.Instance.显示提示("目标位置没有随从");
                return false;
            }
            else if (MainGame.Instance.Map[mg].GridFollower.Master != MainGame.Instance.玩家)
            {
                MainGame.Instance.显示提示("目标不是你的随从");
                return false;
            }

           
        }

        return false;
    }
}
