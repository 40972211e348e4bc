/*
 * Defines a five-point card that summons a Follower_xingyizhangmenren, with 最大张数 set to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_xingyizhangmenren:CardFollower
{
    public CardFollower_xingyizhangmenren()
    {
        Name = "形意掌门人";
        // The 15/1 stats are typed in, and <br> puts each of the two named effects on its own
        // line.
        AbilityDescribe = "召唤一个15/1的<color=#3300FF>形意掌门人</color>，偷袭：攻击时有概率攻击2次<br>闪电鞭：每过5回合，攻击力+5，并对目标的相邻目标造成3伤害";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_xingyizhangmenren();
        最大张数 = 1;
    }
}
