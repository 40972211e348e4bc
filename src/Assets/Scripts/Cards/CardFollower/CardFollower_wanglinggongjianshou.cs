/*
 * Defines a five-point card that summons a Follower_wanglinggongjianshou, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_wanglinggongjianshou:CardFollower
{
    public CardFollower_wanglinggongjianshou()
    {
        Name = "亡灵弓箭手";
        // The 10/4 stats are typed in, and this class holds no attack logic for the described row
        // or column effect.
        AbilityDescribe = "召唤一个10生命值/4攻击力的<color=#3300FF>亡灵弓箭手</color>，攻击时目标与自己处于同一列或行时，对目标身后所有敌人造成伤害";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_wanglinggongjianshou();
        最大张数 = 3;
    }
}
