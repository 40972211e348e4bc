/*
 * Defines a two-point card that summons a Follower_youdangguihun, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_youdangguihun:CardFollower
{
    public CardFollower_youdangguihun()
    {
        Name = "游荡鬼魂";
        NeedPoint = true;
        ConsumePoints = 2;
        follower = new Follower_youdangguihun();
        // Life and Attack are read from the follower created above; the return-to-hand rule is
        // text only in this class.
        AbilityDescribe = "召唤一个" + follower.Life.ToString() + "生命值/" + follower.Attack.ToString() + "攻击力的<color=#3300FF>游荡鬼魂</color>，被攻击力低于8的随从击杀后，如果可行，会回到所有者手牌，否则返回到所有者的牌库中";
        最大张数 = 3;
    }
}
