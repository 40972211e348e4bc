/*
 * Defines a four-point card that summons a Follower_huojingling; 最大张数 is left to CardFollower.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class Card_huojingling : CardFollower
{
    public Card_huojingling()
    {
        Name = "火精灵";
        NeedPoint = true;
        ConsumePoints = 4;
        follower = new Follower_huojingling();
        // Attack and Life are read from the follower created above, so this line must come after
        // it.
        AbilityDescribe = "召唤一只" + follower.Attack.ToString() + "攻击力/" + follower.Life.ToString() + "生命值的<color=#3300FF>火精灵</color>";

        
    }
}
