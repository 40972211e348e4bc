/*
 * Defines a zero-point card that summons a Follower_yingguangcao, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_yingguangcao:CardFollower
{
    public CardFollower_yingguangcao()
    {
        Name = "荧光草";
        // The 6/0 stats are typed in; X in the text is a description only and is not computed
        // here.
        AbilityDescribe = "召唤一个6生命值/0攻击力的<color=#3300FF>荧光草</color>，入场时具有【狂热战备1】<br>入场时+X生命值，X为你的构筑中【弥法森林】随从数";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_yingguangcao();
        最大张数 = 3;
    }
}
