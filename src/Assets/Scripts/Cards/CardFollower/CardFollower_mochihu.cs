/*
 * Sets up a five-point card that places a Follower_mochihu, with 最大张数 3 and a fixed description.
 */
using UnityEngine;

public class CardFollower_mochihu : CardFollower
{
    public CardFollower_mochihu()
    {
        Name = "魔齿虎";
        AbilityDescribe = "召唤一个8生命值/4攻击力的<color=#3300FF>魔齿虎</color>，入场时具有【压制4】";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_mochihu();
        最大张数 = 3;
    }
}
