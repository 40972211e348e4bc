/*
 * Defines a three-point card that summons a Follower_zahuoshang, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_zahuoshang:CardFollower
{
    public CardFollower_zahuoshang()
    {
        Name = "杂货商";
        // The 5/0 stats are typed in, and <br> splits the coin income from the spend effect.
        AbilityDescribe = "召唤一个5生命值/0攻击力的<color=#3300FF>杂货商</color>，每回合获得场上【帝国宫廷】随从数的【金币】衍生资源数，<br>每回合1次：消耗3金币，为指定的1个【护卫】+1攻击";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_zahuoshang();
        最大张数 = 3;
    }
}
