/*
 * Sets up a six-point card that places a Follower_endiantuteng, with 最大张数 1 and a fixed
 * description.
 */
using UnityEngine;

public class CardFollower_endiantuteng : CardFollower
{
    public CardFollower_endiantuteng()
    {
        Name = "恩典图腾";
        AbilityDescribe = "召唤一个14生命值/0攻击力的<color=#3300FF>恩典图腾</color>，每回合开始时，额外抽一张牌";
        NeedPoint = true;
        ConsumePoints = 6;
        follower = new Follower_endiantuteng();
        最大张数 = 1;
    }
}
