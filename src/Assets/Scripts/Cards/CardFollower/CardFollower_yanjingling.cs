/*
 * Defines a six-point card that summons a Follower_yanjingling, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_yanjingling:CardFollower
{
    public CardFollower_yanjingling()
    {
        Name = "岩精灵";
        // The 8/3 stats are typed in, not read from follower.
        AbilityDescribe = "召唤一个8生命值/3攻击力的<color=#3300FF>岩精灵</color>，死亡时对周围敌方随从造成3伤害";
        NeedPoint = true;
        ConsumePoints = 6;
        follower = new Follower_yanjingling();
        最大张数 = 3;
    }
}
