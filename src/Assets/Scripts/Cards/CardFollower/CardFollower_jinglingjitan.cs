/*
 * Sets up an eight-point card that places a Follower_jinglingjitan, with 最大张数 1 and a fixed
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_jinglingjitan : CardFollower
{
    public CardFollower_jinglingjitan()
    {
        Name = "精灵祭坛";
        AbilityDescribe = "召唤一个14生命值/0攻击力的<color=#3300FF>精灵祭坛</color>，场上所有【精灵】随从回合开始时+2生命";
        NeedPoint = true;
        ConsumePoints = 8;
        follower = new Follower_jinglingjitan();
        最大张数 = 1;
    }
}
