/*
 * Defines a zero-point card that summons a Follower_testfollower, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_testfollower:CardFollower
{
    public CardFollower_testfollower()
    {
        Name = "测试随从";
        // This text names no stats, so it does not depend on follower being assigned first.
        AbilityDescribe = "回合开始时选择一个介于2到4之间的数字，回复我方核心对应生命";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_testfollower();
        
        最大张数 = 3;
    }
}
