/*
 * Sets up a six-point card that places a Follower_chizujvzhu, with 最大张数 3 and a fixed description.
 */
using UnityEngine;

public class CardFollower_chizujvzhu : CardFollower
{
    public CardFollower_chizujvzhu()
    {
        Name = "赤足巨蛛";
        AbilityDescribe = "召唤一个7生命值/4攻击力的<color=#3300FF>赤足巨蛛</color>，攻击的目标下回合无法攻击";
        NeedPoint = true;
        ConsumePoints = 6;
        follower = new Follower_chizujvzhu();
        最大张数 = 3;
    }
}
