/*
 * Sets up a nine-point card that places a Follower_fukongjinglingcheng, with 最大张数 1 and a fixed
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_fukongjinglingcheng : CardFollower
{
    public CardFollower_fukongjinglingcheng()
    {
        Name = "浮空精灵城";
        AbilityDescribe = "召唤一个14生命值/0攻击力的<color=#3300FF>浮空精灵城</color>，在场时，周围的【精灵】具有【压制6】";
        NeedPoint = true;
        ConsumePoints = 9;
        follower = new Follower_fukongjinglingcheng();
        最大张数 = 1;
    }
}
