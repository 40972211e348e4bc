/*
 * Sets up a one-point card that places a Follower_buchongcao, with 最大张数 3 and fixed description
 * text.
 */
using UnityEngine;

public class CardFollower_buchongcao : CardFollower
{
    public CardFollower_buchongcao()
    {
        Name = "捕虫草";
        AbilityDescribe = "召唤一个3生命值/1攻击力的<color=#3300FF>捕虫草</color>，";
        NeedPoint = true;
        ConsumePoints = 1;
        follower = new Follower_buchongcao();
        最大张数 = 3;
    }
}
