/*
 * Defines a four-point card that summons a Follower_quanshuishouwei, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_quanshuishouwei:CardFollower
{
    public CardFollower_quanshuishouwei()
    {
        Name = "泉水守卫";
        // The 8/3 stats are typed in, so any change to the follower needs a matching edit here.
        AbilityDescribe = "召唤一个8生命值/3攻击力的<color=#3300FF>泉水守卫</color>，";
        NeedPoint = true;
        ConsumePoints = 4;
        follower = new Follower_quanshuishouwei();
        最大张数 = 3;
    }
}
