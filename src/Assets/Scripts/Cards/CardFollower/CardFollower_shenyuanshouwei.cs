/*
 * Defines a six-point card that summons a Follower_shenyuanshouwei, with 最大张数 set to 2.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_shenyuanshouwei:CardFollower
{
    public CardFollower_shenyuanshouwei()
    {
        Name = "深渊守卫";
        // The 2/7 stats are typed in with attack first, and the name has no colour tag.
        AbilityDescribe = "召唤一位2攻击力/7生命值的深渊守卫，每当其受到伤害时，【核心】获得+1攻击力，其死亡后【核心】损失加成的攻击力（最低到0）";
        NeedPoint = true;
        ConsumePoints = 6;
        follower = new Follower_shenyuanshouwei();
        最大张数 = 2;
    }
}
