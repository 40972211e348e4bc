/*
 * Defines an eight-point card that summons a Follower_panlinjvmang, with 最大张数 set to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_panlinjvmang:CardFollower
{
    public CardFollower_panlinjvmang()
    {
        Name = "盘林巨蟒";
        // The 14/4 stats are typed into the text and not read from follower.
        AbilityDescribe = "召唤一个14生命值/4攻击力的<color=#3300FF>盘林巨蟒</color>，入场时具有【压制3】，受到3以上伤害时【压制】升1级";
        NeedPoint = true;
        ConsumePoints = 8;
        follower = new Follower_panlinjvmang();
        最大张数 = 1;
    }
}
