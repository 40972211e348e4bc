/*
 * Sets up a zero-cost card that places a Follower_chuanqifashiluobisi, with 最大张数 1 and a fixed
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_chuanqifashiluobisi : CardFollower
{
    public CardFollower_chuanqifashiluobisi()
    {
        Name = "传奇法师洛比斯";
        AbilityDescribe = "召唤一个30生命值/2攻击力的<color=#3300FF>传奇法师洛比斯</color>，使己方随从在入场时获得1攻击次数";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_chuanqifashiluobisi();
        最大张数 = 1;
    }
}
