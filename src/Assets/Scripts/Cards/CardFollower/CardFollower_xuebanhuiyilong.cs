/*
 * Defines an eight-point card that summons a Follower_xuebanhuiyilong, with 最大张数 set to 2, and
 * gives it its own sprite path.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_xuebanhuiyilong:CardFollower
{
    public CardFollower_xuebanhuiyilong()
    {
        Name = "血斑灰翼龙";
        NeedPoint = true;
        ConsumePoints = 8;
        follower = new Follower_xuebanhuiyilong();
        // The text is built from follower's Life and then Attack, so it has to come after the
        // follower is created.
        AbilityDescribe = "召唤一个" + follower.Life.ToString() + "生命值/" + follower.Attack.ToString() + "攻击力的<color=#3300FF>血斑灰翼龙</color>，你每抽1张牌，受到1伤害";
        最大张数 = 2;
        // Only this card in this set assigns cardSpriteURL, a resource path.
        cardSpriteURL = "Images/35";
    }
}
