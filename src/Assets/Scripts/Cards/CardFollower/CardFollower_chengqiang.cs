/*
 * Sets up a three-point card that places a Follower_chengqiang, with 最大张数 3 and fixed description
 * text.
 */
using UnityEngine;

public class CardFollower_chengqiang : CardFollower
{
    public CardFollower_chengqiang()
    {
        Name = "城墙";
        AbilityDescribe = "召唤一个10生命值/0攻击力的<color=#3300FF>城墙</color>，";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_chengqiang();
        最大张数 = 3;
    }
}
