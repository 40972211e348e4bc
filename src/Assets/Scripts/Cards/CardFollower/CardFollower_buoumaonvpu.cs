/*
 * Sets up a three-point card that places a Follower_buoumaonvpu, with 最大张数 3 and fixed description
 * text.
 */
using UnityEngine;

public class CardFollower_buoumaonvpu : CardFollower
{
    public CardFollower_buoumaonvpu()
    {
        Name = "布偶猫女仆";
        AbilityDescribe = "召唤一个4生命值/2攻击力的<color=#3300FF>布偶猫女仆</color>， ";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_buoumaonvpu();
        最大张数 = 3;
    }
}
