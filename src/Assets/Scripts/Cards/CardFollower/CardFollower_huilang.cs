/*
 * Sets up a two-point card that places a Follower_huilang, with 最大张数 5 and a fixed description.
 */
using UnityEngine;

public class CardFollower_huilang : CardFollower
{
    public CardFollower_huilang()
    {
        Name = "灰狼";
        AbilityDescribe = "召唤一只3攻击力/3生命值的<color=#3300FF>灰狼</color>，相邻每存在一只灰狼，获得+2攻击力";
        NeedPoint = true;
        ConsumePoints = 2;
        follower = new Follower_huilang();
        最大张数 = 5;
    }
}
