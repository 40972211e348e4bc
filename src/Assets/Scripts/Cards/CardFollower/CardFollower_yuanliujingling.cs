/*
 * Defines a zero-point card that summons a Follower_yuanliujingling, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_yuanliujingling:CardFollower
{
    public CardFollower_yuanliujingling()
    {
        Name = "源流精灵";
        // The 35/0 stats are typed in and not read from the follower instance.
        AbilityDescribe = "召唤一个35/0的<color=#3300FF>源流精灵</color>，回合开始时产出1点召唤点，入场时获得【狂热战备1】";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_yuanliujingling();
        最大张数 = 3;
    }
}
