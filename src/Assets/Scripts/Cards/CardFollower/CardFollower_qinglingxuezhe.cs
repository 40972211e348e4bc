/*
 * Defines a three-point card that summons a Follower_qinglingxuezhe, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_qinglingxuezhe:CardFollower
{
    public CardFollower_qinglingxuezhe()
    {
        Name = "青岭学者";
        // This class only sets the text; it holds no code for the effect described here.
        AbilityDescribe = "召唤一个5生命值/2攻击力的<color=#3300FF>青岭学者</color>，在场时，己方其他【帝国宫廷】随从+1攻击力/+2生命值，死亡后效果消失";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_qinglingxuezhe();
        最大张数 = 3;
    }
}
