/*
 * Sets up a two-point card that places a Follower_jiaoloushaobing, with 最大张数 3 and a fixed
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_jiaoloushaobing : CardFollower
{
    public CardFollower_jiaoloushaobing()
    {
        Name = "角楼哨兵";
        AbilityDescribe = "召唤一个5生命值/3攻击力的<color=#3300FF>角楼哨兵</color>，死亡后所有己方【护卫】+1攻击力";
        NeedPoint = true;
        ConsumePoints = 2;
        follower = new Follower_jiaoloushaobing();
        最大张数 = 3;
    }
}
