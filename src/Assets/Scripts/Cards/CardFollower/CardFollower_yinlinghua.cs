/*
 * Defines a two-point card that summons a Follower_yinlinghua, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_yinlinghua:CardFollower
{
    public CardFollower_yinlinghua()
    {
        Name = "银铃花";
        // The 3/2 stats are typed in, so they must be edited along with the follower.
        AbilityDescribe = "召唤一个3生命值/2攻击力的<color=#3300FF>银铃花</color>，";
        NeedPoint = true;
        ConsumePoints = 2;
        follower = new Follower_yinlinghua();
        最大张数 = 3;
    }
}
