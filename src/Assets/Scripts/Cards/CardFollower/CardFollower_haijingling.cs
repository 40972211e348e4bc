/*
 * Sets up a five-point card that places a Follower_haijingling, with 最大张数 3 and a fixed rich-text
 * description.
 */
using UnityEngine;

public class CardFollower_haijingling : CardFollower
{
    public CardFollower_haijingling()
    {
        Name = "海精灵";
        AbilityDescribe = "召唤一个5生命值/3攻击力的<color=#3300FF>海精灵</color>，入场时在邻位召唤自己的复制，复制体在攻击一次任意目标后消失";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_haijingling();
        最大张数 = 3;
    }
}
