/*
 * Sets up a two-point card that places a Follower_aonengguoshi, with 最大张数 set to 4 and a fixed
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_aonengguoshi : CardFollower
{
    public CardFollower_aonengguoshi()
    {
        Name = "奥能果实";
        AbilityDescribe = "召唤一个3生命值/0攻击力的<color=#3300FF>奥能果实</color>，不会成为普通攻击的目标<br>阵亡时为周围我方随从+2攻击，随机获得1张【法术】";
        NeedPoint = true;
        ConsumePoints = 2;
        follower = new Follower_aonengguoshi();
        最大张数 = 4;
    }
}
