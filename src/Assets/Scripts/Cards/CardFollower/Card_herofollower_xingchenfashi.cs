/*
 * Defines a zero-point card that summons a Follower_xingchenfashi, with 唯一 set after the text is
 * built.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class Card_herofollower_xingchenfashi:CardFollower
{
    public Card_herofollower_xingchenfashi()
    {
        Name = "星辰法师";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_xingchenfashi();
        // The stats are read from follower, so this must follow its creation; <br> separates the
        // cost and attack effects.
        AbilityDescribe = "召唤一个" + follower.Attack.ToString() + "攻击力/" + follower.Life.ToString() + "生命值的<color=#3300FF>星辰法师</color><br>你的所有法术消耗-3<br>攻击时将1张【星辰碎片】植入手牌";
        唯一 = true;

    }
}
