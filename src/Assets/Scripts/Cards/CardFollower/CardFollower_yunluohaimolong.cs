/*
 * Defines a five-point card that summons a Follower_yunluohaimolong, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_yunluohaimolong: CardFollower
{
    public CardFollower_yunluohaimolong()
    {
        Name = "陨落海魔龙";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_yunluohaimolong();
        // The stats are read from follower, so this must come after its creation; the draw rule is
        // described, not run, here.
        AbilityDescribe = "召唤一个" + follower.Life.ToString() + "生命值/" + follower.Attack.ToString() + "攻击力的<color=#3300FF>陨落海魔龙</color>，入场时，随机将我方牌库中3张【海洋】属性随从抽入手牌，若牌库中少于3张，将全部抽入手牌";
        最大张数 = 3;
    }
}
