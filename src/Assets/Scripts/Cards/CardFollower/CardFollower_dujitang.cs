/*
 * Sets up a zero-cost card that places a Follower_dujitang, with 最大张数 1 and fixed description
 * text.
 */
using UnityEngine;

public class CardFollower_dujitang : CardFollower
{
    public CardFollower_dujitang()
    {
        Name = "毒鸡汤";
        AbilityDescribe = "召唤一个1生命值/10攻击力的<color=#3300FF>毒鸡汤</color>，-";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_dujitang();
        最大张数 = 1;
    }
}
