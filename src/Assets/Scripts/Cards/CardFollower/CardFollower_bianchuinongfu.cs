/*
 * Sets up a zero-cost card, still flagged NeedPoint, that places a Follower_bianchuinongfu, with
 * 最大张数 3 and fixed description text.
 */
using UnityEngine;

public class CardFollower_bianchuinongfu : CardFollower
{
    public CardFollower_bianchuinongfu()
    {
        Name = "边陲农夫";
        AbilityDescribe = "召唤一个35/0的<color=#3300FF>边陲农夫</color>，回合开始时产出1召唤点，位于地图边界时产出3召唤点";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_bianchuinongfu();
        最大张数 = 3;
    }
}
