/*
 * Defines an eight-point card that summons a Follower_yingyanxiaoduihuoke, with 最大张数 set to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_yingyanxiaoduihuoke:CardFollower
{
    public CardFollower_yingyanxiaoduihuoke()
    {
        Name = "鹰眼小队·霍克";
        NeedPoint = true;
        ConsumePoints = 8;
        follower = new Follower_yingyanxiaoduihuoke();
        // Life and Attack are read from follower, so this must follow its creation; the
        // arrow-count rules are text only here.
        AbilityDescribe = "召唤一个" + follower.Life.ToString() + "生命值/" + follower.Attack.ToString() + "攻击力的<color=#3300FF>鹰眼小队·霍克</color>，入场时拥有3支箭，每回合每次攻击消耗1只箭，每隔1回合回复1支箭，没有箭时无法攻击";
        最大张数 = 1;
    }
}
