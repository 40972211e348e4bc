/*
 * Sets up a four-point card that places a Follower_changshenglianhua, with 最大张数 2; every value is
 * fixed inside the constructor.
 */
using UnityEngine;

public class CardFollower_changshenglianhua : CardFollower
{
    public CardFollower_changshenglianhua()
    {
        Name = "长生莲花";
        AbilityDescribe = "召唤一个6生命值/1攻击力的<color=#3300FF>长生莲花</color>，每回合可以以我方一个随从为目标，增加其4生命，本回合该目标死亡时，如果可行，返回控制者牌堆随机位置";
        NeedPoint = true;
        ConsumePoints = 4;
        follower = new Follower_changshenglianhua();
        最大张数 = 2;
    }
}
