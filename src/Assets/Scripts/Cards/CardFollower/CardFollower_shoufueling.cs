/*
 * Defines a two-point card that summons a Follower_shoufueling, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_shoufueling:CardFollower
{
    public CardFollower_shoufueling()
    {
        Name = "受缚恶灵";
        // The 4/2 stats are typed in; this class holds no targeting logic for the limits
        // described.
        AbilityDescribe = "召唤一个4生命值/2攻击力的<color=#3300FF>受缚恶灵</color>，无法成为法术/核心/护卫/刺客/战士/射手的目标，死亡后对击杀者造成3伤害";
        NeedPoint = true;
        ConsumePoints = 2;
        follower = new Follower_shoufueling();
        最大张数 = 3;
    }
}
