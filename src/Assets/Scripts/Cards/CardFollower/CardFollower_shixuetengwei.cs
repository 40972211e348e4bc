/*
 * Defines a four-point card that summons a Follower_shixuetengwei, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_shixuetengwei:CardFollower
{
    public CardFollower_shixuetengwei()
    {
        Name = "嗜血藤卫";
        // The 5/3 stats are typed in, and the effect text is only shown here, not run.
        AbilityDescribe = "召唤一个5生命值/3攻击力的<color=#3300FF>嗜血藤卫</color>，攻击时+1攻击力，目标死亡时+3生命值";
        NeedPoint = true;
        ConsumePoints = 4;
        follower = new Follower_shixuetengwei();
        最大张数 = 3;
    }
}
