/*
 * Sets up a three-point card that places a Follower_ganyingmoshi, with 最大张数 2 and a fixed
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_ganyingmoshi : CardFollower
{
    public CardFollower_ganyingmoshi()
    {
        Name = "感应魔石";
        AbilityDescribe = "召唤一个10生命值/0攻击力的<color=#3300FF>感应魔石</color>，玩家每阵亡1个随从，抽一张牌，为周围己方随从+1攻击力/+3生命值";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_ganyingmoshi();
        最大张数 = 2;
    }
}
