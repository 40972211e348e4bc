/*
 * Sets up a three-point card that places a Follower_changfengxuezhe, with 最大张数 3 and a fixed
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_changfengxuezhe : CardFollower
{
    public CardFollower_changfengxuezhe()
    {
        Name = "长风学者";
        AbilityDescribe = "召唤一个5生命值/1攻击力的<color=#3300FF>长风学者</color>，周围的非【智灵】种族入场时，抽1张牌";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_changfengxuezhe();
        最大张数 = 3;
    }
}
