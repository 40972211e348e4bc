/*
 * Sets up a seven-point card that places a Follower_longjingling, with 最大张数 2 and a fixed
 * description.
 */
using UnityEngine;

public class CardFollower_longjingling : CardFollower
{
    public CardFollower_longjingling()
    {
        Name = "龙精灵";
        AbilityDescribe = "召唤一个6生命值/4攻击力的<color=#3300FF>龙精灵</color>，入场时为所有己方【精灵】+1攻击";
        NeedPoint = true;
        ConsumePoints = 7;
        follower = new Follower_longjingling();
        最大张数 = 2;
    }
}
