/*
 * Sets up a three-point card that places a Follower_guihua, with 最大张数 3 and fixed description
 * text.
 */
using UnityEngine;

public class CardFollower_guihua : CardFollower
{
    public CardFollower_guihua()
    {
        Name = "诡花";
        AbilityDescribe = "召唤一个4生命值/2攻击力的<color=#3300FF>诡花</color>，死亡时获得击杀者的控制权";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_guihua();
        最大张数 = 3;
    }
}
