/*
 * Sets up a zero-cost card that places a Follower_ceshihexin, with 最大张数 1 and fixed description
 * text.
 */
using UnityEngine;

public class CardFollower_ceshihexin : CardFollower
{
    public CardFollower_ceshihexin()
    {
        Name = "测试核心";
        AbilityDescribe = "召唤一个30生命值/3攻击力的<color=#3300FF>测试核心</color>，";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_ceshihexin();
        最大张数 = 1;
    }
}
