/*
 * Defines a one-point card that summons a Follower_shifuyeying, with 最大张数 set to 5.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_shifuyeying:CardFollower
{
    public CardFollower_shifuyeying()
    {
        Name = "食腐叶蝇";
        // The stats here, including the two-point heal figure, are typed in, so they must be kept
        // in step with the follower.
        AbilityDescribe = "召唤一个2生命值/1攻击力的<color=#3300FF>食腐叶蝇</color>，场上的随从死亡时回满生命值（2点），周围的随从死亡时+1攻击力";
        NeedPoint = true;
        ConsumePoints = 1;
        follower = new Follower_shifuyeying();
        最大张数 = 5;
    }
}
