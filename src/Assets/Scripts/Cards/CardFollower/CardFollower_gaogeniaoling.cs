/*
 * Sets up a four-point card that places a Follower_gaogeniaoling, with 最大张数 3 and a fixed
 * description.
 */
using UnityEngine;

public class CardFollower_gaogeniaoling : CardFollower
{
    public CardFollower_gaogeniaoling()
    {
        Name = "高歌鸟灵";
        AbilityDescribe = "召唤一个1攻击力/6生命值的<color=#3300FF>高歌鸟灵</color>，每回合为周围的己方随从+2生命值";
        NeedPoint = true;
        ConsumePoints = 4;
        最大张数 = 3;
        follower = new Follower_gaogeniaoling();
    }
}
