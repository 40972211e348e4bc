/*
 * Defines a zero-point card that summons a Follower_xiaojingling.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_xiaojingling:CardFollower
{
    public CardFollower_xiaojingling()
    {
        Name = "小精灵";
        // The 3/3 stats are typed in, and 最大张数 is left to CardFollower.
        AbilityDescribe = "召唤一个3/3的<color=#3300FF>小精灵</color>，死亡后为你+1召唤点";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_xiaojingling();
    }
}
