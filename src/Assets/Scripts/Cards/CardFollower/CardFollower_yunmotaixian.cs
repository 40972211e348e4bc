/*
 * Defines a two-point card that summons a Follower_yunmotaixian, with 最大张数 set to 5.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_yunmotaixian:CardFollower
{
    public CardFollower_yunmotaixian()
    {
        Name = "蕴魔苔藓";
        NeedPoint = true;
        ConsumePoints = 2;
        follower = new Follower_yunmotaixian();
        // Life and Attack come from follower, so the line must follow it; the point bonus is only
        // described here.
        AbilityDescribe = "召唤一个" + follower.Life.ToString() + "生命值/" + follower.Attack.ToString() + "攻击力的<color=#3300FF>蕴魔苔藓</color>，死亡时玩家+2召唤点，周围每存在1个蕴魔苔藓，玩家获得的召唤点+1";
        最大张数 = 5;
    }
}
