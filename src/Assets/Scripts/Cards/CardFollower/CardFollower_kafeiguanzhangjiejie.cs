/*
 * Sets up a zero-cost card that places a Follower_kafeiguanzhangjiejie, with 最大张数 1 and a fixed
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_kafeiguanzhangjiejie : CardFollower
{
    public CardFollower_kafeiguanzhangjiejie()
    {
        Name = "咖啡馆长·杰杰";
        AbilityDescribe = "召唤一个40生命值/1攻击力的<color=#3300FF>咖啡馆长杰杰</color>，我方【女仆】入场时，若位于杰杰周围，杰杰【本回合】+2攻击力，位于其他位置时，杰杰【本回合】+1攻击次数";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_kafeiguanzhangjiejie();
        最大张数 = 1;
    }
}
