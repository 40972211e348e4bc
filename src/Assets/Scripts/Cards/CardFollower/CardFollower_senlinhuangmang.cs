/*
 * Defines a six-point card that summons a Follower_senlinhuangmang, with 最大张数 set to 2.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_senlinhuangmang:CardFollower
{
    public CardFollower_senlinhuangmang()
    {
        Name = "森林荒蟒";
        // The 10/5 stats are typed in and are not read from the follower instance.
        AbilityDescribe = "召唤一个10生命值/5攻击力的<color=#3300FF>森林荒蟒</color>";
        NeedPoint = true;
        ConsumePoints = 6;
        follower = new Follower_senlinhuangmang();
        最大张数 = 2;
    }
}
