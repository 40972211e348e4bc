/*
 * Defines the card that summons a Follower_Core_haishenbosaier at zero points, with 唯一 set.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_YLDZX_haishenbosaier:CardFollower
{
    public CardFollower_YLDZX_haishenbosaier()
    {
        Name = "海神波赛尔";
        NeedPoint = true;
        ConsumePoints = 0;
        唯一 = true;
        follower = new Follower_Core_haishenbosaier();
        // This line reads Life and Attack from follower, so it has to stay after follower is
        // assigned.
        AbilityDescribe = "召唤" + follower.Life.ToString() + "生命值/" + follower.Attack.ToString() + "的海神，你每多控制1个海洋属性的生物，波赛尔获得+1攻击力";
    }
}
