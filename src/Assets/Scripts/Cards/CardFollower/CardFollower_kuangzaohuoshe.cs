/*
 * Sets up a one-point card that places a Follower_kuangzaohuoshe, with 最大张数 1 and a fixed
 * description.
 */
using UnityEngine;

public class CardFollower_kuangzaohuoshe : CardFollower
{
    public CardFollower_kuangzaohuoshe()
    {
        Name = "狂躁火蛇";
        AbilityDescribe = "召唤一个3生命值/2攻击力的<color=#3300FF>狂躁火蛇</color>，被攻击后对周围所有随从造成2伤害";
        NeedPoint = true;
        ConsumePoints = 1;
        follower = new Follower_kuangzaohuoshe();
        最大张数 = 1;
    }
}
