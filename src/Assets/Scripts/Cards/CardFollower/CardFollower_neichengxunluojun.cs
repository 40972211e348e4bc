/*
 * Sets up a three-point card that places a Follower_neichengxunluojun, with 最大张数 3 and a fixed
 * description.
 */
using UnityEngine;

public class CardFollower_neichengxunluojun : CardFollower
{
    public CardFollower_neichengxunluojun()
    {
        Name = "内城巡逻军";
        AbilityDescribe = "召唤一个5生命值/3攻击力的<color=#3300FF>内城巡逻军</color>，";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_neichengxunluojun();
        最大张数 = 3;
    }
}
