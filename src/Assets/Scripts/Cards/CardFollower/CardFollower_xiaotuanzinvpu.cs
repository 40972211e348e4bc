/*
 * Defines a three-point card that summons a Follower_xiaotuanzinvpu, with 最大张数 set to 4.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_xiaotuanzinvpu:CardFollower
{
    public CardFollower_xiaotuanzinvpu()
    {
        Name = "小团子女仆";
        // The 3/0 stats are typed in, and <br> splits the entry effect from the adjacent effect.
        AbilityDescribe = "召唤一个3生命值/0攻击力的<color=#3300FF>小团子女仆</color>，【入场】时获得【神佑5】<br>在场时，相邻的我方【女仆】每回合开始时+3生命";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_xiaotuanzinvpu();
        最大张数 = 4;
    }
}
