/*
 * Sets up a five-point card that places a Follower_datushuguan, with 最大张数 1 and a fixed rich-text
 * description.
 */
using UnityEngine;

public class CardFollower_datushuguan : CardFollower
{
    public CardFollower_datushuguan()
    {
        Name = "大图书馆";
        AbilityDescribe = "召唤一个8生命值/0攻击力的<color=#3300FF>大图书馆</color>，周围有【精灵】入场时，你抽1张牌，此牌是随从牌时，召唤点消耗-3(最低0)";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_datushuguan();
        最大张数 = 1;
    }
}
