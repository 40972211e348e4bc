/*
 * Defines a two-point card that summons a Follower_shuiqingshu, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_shuiqingshu:CardFollower
{
    public CardFollower_shuiqingshu()
    {
        Name = "水青树";
        // The 4/1 stats are typed in, so they are not updated if the follower's values change.
        AbilityDescribe = "召唤一个4生命值/1攻击力的<color=#3300FF>水青树</color>，";
        NeedPoint = true;
        ConsumePoints = 2;
        follower = new Follower_shuiqingshu();
        最大张数 = 3;
    }
}
