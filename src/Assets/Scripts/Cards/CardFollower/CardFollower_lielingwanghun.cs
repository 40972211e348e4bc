/*
 * Sets up a three-point card that places a Follower_lielingwanghun, with 最大张数 3 and a short fixed
 * description.
 */
using UnityEngine;

public class CardFollower_lielingwanghun : CardFollower
{
    public CardFollower_lielingwanghun()
    {
        Name = "猎灵亡魂";
        AbilityDescribe = "每击杀一个敌方随从，你抽一张牌";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_lielingwanghun();
        最大张数 = 3;
    }
}
