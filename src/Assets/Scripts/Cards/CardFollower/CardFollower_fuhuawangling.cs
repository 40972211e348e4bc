/*
 * Sets up a three-point card that places a Follower_fuhuawangling, with 最大张数 2 and a fixed
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_fuhuawangling : CardFollower
{
    public CardFollower_fuhuawangling()
    {
        Name = "腐化亡灵";
        AbilityDescribe = "召唤一只3攻击力/4生命值的<color=#3300FF>腐化亡灵</color>，周围死亡的非旧墓势力敌方随从置入你的手牌";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_fuhuawangling();
        最大张数 = 2;
    }
}
