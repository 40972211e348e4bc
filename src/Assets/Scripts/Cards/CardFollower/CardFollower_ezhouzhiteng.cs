/*
 * Sets up a three-point card that places a Follower_ezhouzhiteng, with 最大张数 2 and a fixed
 * description.
 */
using UnityEngine;

public class CardFollower_ezhouzhiteng : CardFollower
{
    public CardFollower_ezhouzhiteng()
    {
        Name = "恶咒之藤";
        AbilityDescribe = "召唤一个4攻击力/5生命值的<color=#3300FF>恶咒之藤</color>，相邻的敌方随从无法攻击，并移除其所有标记";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_ezhouzhiteng();
        最大张数 = 2;
    }
}
