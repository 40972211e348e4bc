/*
 * Defines a five-point card that summons a Follower_qingbanyinzhaolong, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_qingbanyinzhaolong:CardFollower
{
    public CardFollower_qingbanyinzhaolong()
    {
        Name = "青斑银爪龙";
        // The 8/2 stats are typed into the text, so they must be kept matching the follower by
        // hand.
        AbilityDescribe = "召唤一个8生命值/2攻击力的<color=#3300FF>青斑银爪龙</color>，【入场】时我方所有【冰龙】+2攻击力";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_qingbanyinzhaolong();
        最大张数 = 3;
    }
}
