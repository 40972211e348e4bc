/*
 * Defines a six-point card that summons a Follower_shenyuanhailing; no 最大张数 is set here.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_shenyuanhailing:CardFollower
{
    public CardFollower_shenyuanhailing()
    {
        Name = "深渊海灵";
        NeedPoint = true;
        ConsumePoints = 6;
        follower = new Follower_shenyuanhailing();
        // The text reads Attack first and then Life from follower, so it must come after the
        // assignment above.
        AbilityDescribe = "召唤一只" + follower.Attack.ToString() + "攻击力/" + follower.Life.ToString() + "生命值的<color=#3300FF>深渊海灵</color>，周围存在己方海洋种族随从时，每回合获得+1攻击力/+1生命值";

    }
}
