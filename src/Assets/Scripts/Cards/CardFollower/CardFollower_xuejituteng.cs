/*
 * Defines a five-point card that summons a Follower_xuejituteng, with 最大张数 set to 2.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_xuejituteng:CardFollower
{
    public CardFollower_xuejituteng()
    {
        Name = "血祭图腾";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_xuejituteng();
        // This text reads Life and Attack from follower, so it depends on the assignment above.
        AbilityDescribe = "召唤一个" + follower.Life.ToString() + "生命值/" + follower.Attack.ToString() + "攻击力的<color=#3300FF>血祭图腾</color>，周围任意随从受到伤害时，为我方【核心】+3生命，+1攻击";
        最大张数 = 2;
    }
}
