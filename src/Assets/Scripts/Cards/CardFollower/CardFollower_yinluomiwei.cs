/*
 * Defines an internal six-point card that summons a Follower_yinluomiwei; 最大张数 is left to
 * CardFollower.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
internal class CardFollower_yinluomiwei:CardFollower
{
    public CardFollower_yinluomiwei()
    {
        Name = "隐罗密卫";
        NeedPoint = true;
        ConsumePoints = 6;
        follower = new Follower_yinluomiwei();
        // Stats come from follower, so this must follow the assignment; the name carries no colour
        // tag.
        AbilityDescribe = "召唤一个" + follower.Life.ToString() + "生命值/" + follower.Attack.ToString() + "攻击力的隐罗密卫";
    }
}
