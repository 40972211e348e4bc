/*
 * Defines a zero-point card that summons a Follower_xingjunyi, with 最大张数 set to 5.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_xingjunyi:CardFollower
{
    public CardFollower_xingjunyi()
    {
        Name = "行军蚁";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_xingjunyi();
        // This text reads Life and Attack from the follower created just above; swapping the two
        // lines would dereference null.
        AbilityDescribe = "召唤一个" + follower.Life.ToString() + "生命值/" + follower.Attack.ToString() + "攻击力的<color=#3300FF>行军蚁</color>，上场时如果可行，将牌库中所有的【行军蚁】抽到手牌";
        最大张数 = 5;
    }
}
