/*
 * Sets up a two-point card that places a Follower_mozhaomahuang, with 最大张数 3 and a fixed rich-text
 * description.
 */
using UnityEngine;

public class CardFollower_mozhaomahuang : CardFollower
{
    public CardFollower_mozhaomahuang()
    {
        Name = "魔沼蚂蟥";
        AbilityDescribe = "召唤一个3/1的<color=#3300FF>魔沼蚂蟥</color>，入场时场上每存在1个敌方随从，获得+1攻击力/+3生命值";
        NeedPoint = true;
        ConsumePoints = 2;
        follower = new Follower_mozhaomahuang();
        最大张数 = 3;
    }
}
