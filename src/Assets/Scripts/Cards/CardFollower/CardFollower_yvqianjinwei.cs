/*
 * Defines a four-point card that summons a Follower_yvqianjinwei, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_yvqianjinwei:CardFollower
{
    public CardFollower_yvqianjinwei()
    {
        Name = "御前近卫";
        // The 5/3 stats are typed in; this class holds no code for the retaliation effect.
        AbilityDescribe = "召唤一个5生命值/3攻击力的<color=#3300FF>御前近卫</color>，你的核心随从受到伤害时，若伤害来源于随从，对此随从造成3伤害，本回合损失1攻击次数";
        NeedPoint = true;
        ConsumePoints = 4;
        follower = new Follower_yvqianjinwei();
        最大张数 = 3;
    }
}
