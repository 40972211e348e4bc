/*
 * Defines a zero-point card that summons a Follower_xiachengfushang, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_xiachengfushang:CardFollower
{
    public CardFollower_xiachengfushang()
    {
        Name = "下城富商";
        // The 14/0 stats are typed in, and <br> separates the entry effect from the coin effect.
        AbilityDescribe = "召唤一个14生命值/0攻击力的<color=#3300FF>下城富商</color>，入场时具有【狂热战备1】<br>每提供1召唤点，+1【金币】衍生资源，你可以消耗1金币为场上1个【护卫】+1生命";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_xiachengfushang();
        最大张数 = 3;
    }
}
