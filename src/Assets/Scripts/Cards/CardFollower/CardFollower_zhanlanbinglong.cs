/*
 * Defines a three-point card that summons a Follower_zhanlanbinglong, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_zhanlanbinglong:CardFollower
{
    public CardFollower_zhanlanbinglong()
    {
        Name = "湛蓝冰龙";
        // The 5/1 stats are typed in, so they must be kept matching the follower by hand.
        AbilityDescribe = "召唤一个5生命值/1攻击力的<color=#3300FF>湛蓝冰龙</color>，【入场】时周围敌人获得【冻结1】";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_zhanlanbinglong();
        最大张数 = 3;
    }
}
