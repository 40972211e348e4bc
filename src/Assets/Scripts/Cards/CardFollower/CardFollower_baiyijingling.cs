/*
 * Sets up a four-point card that places a Follower_baiyijingling, with 最大张数 3 and a fixed
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_baiyijingling : CardFollower
{
    public CardFollower_baiyijingling()
    {
        Name = "白翼精灵";
        AbilityDescribe = "召唤一个5生命值/2攻击力的<color=#3300FF>白翼精灵</color>，死亡时为周围己方随从+3生命";
        NeedPoint = true;
        ConsumePoints = 4;
        follower = new Follower_baiyijingling();
        最大张数 = 3;
    }
}
