/*
 * Defines a four-point card that summons a Follower_xuelingtuteng; 最大张数 is left to CardFollower.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_xuelingtuteng:CardFollower
{
    public CardFollower_xuelingtuteng()
    {
        Name = "血灵图腾";
        NeedPoint = true;
        ConsumePoints = 4;
        follower = new Follower_xuelingtuteng();
        // The stat figures come from follower, so the line must follow its creation; colour tags
        // mark the trigger and the target.
        AbilityDescribe = "召唤一个" + follower.Life.ToString() + "生命值/" + follower.Attack.ToString() + "攻击力的<color=#3300FF>血灵图腾</color>，每当<color=#766F91>周围随从死亡</color>，你的<color=#FF00CC>【核心】</color>随从获得2攻击力";
    }
}
