/*
 * Defines a five-point card that summons a Follower_zhaozemoxiang, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_zhaozemoxiang:CardFollower
{
    public CardFollower_zhaozemoxiang()
    {
        Name = "沼泽魔像";
        // The 9/0 stats are typed in and not read from follower.
        AbilityDescribe = "召唤一个9生命值/0攻击力的<color=#3300FF>沼泽魔像</color>，场上任意随从入场时，对其造成2伤害";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_zhaozemoxiang();
        最大张数 = 3;
    }
}
