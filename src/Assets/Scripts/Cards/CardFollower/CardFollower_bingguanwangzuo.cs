/*
 * Sets up a six-point card that places a Follower_bingguanwangzuo, with 最大张数 1 and a fixed
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_bingguanwangzuo : CardFollower
{
    public CardFollower_bingguanwangzuo()
    {
        Name = "冰冠王座";
        AbilityDescribe = "召唤一个9生命值/0攻击力的<color=#3300FF>冰冠王座</color>，【入场】与我方【核心】相邻时，在其他空邻位召唤【湛蓝冰龙】";
        NeedPoint = true;
        ConsumePoints = 6;
        follower = new Follower_bingguanwangzuo();
        最大张数 = 1;
    }
}
