/*
 * Sets up a zero-cost card that places a Follower_feiwolindi, with 最大张数 3 and a fixed description.
 */
using UnityEngine;

public class CardFollower_feiwolindi : CardFollower
{
    public CardFollower_feiwolindi()
    {
        Name = "肥沃林地";
        AbilityDescribe = "召唤一个35生命值/0攻击力的<color=#3300FF>肥沃林地</color>，周围的所有【魔绿】每回合+2生命并获得【狂热战备1】";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_feiwolindi();
        最大张数 = 3;
    }
}
