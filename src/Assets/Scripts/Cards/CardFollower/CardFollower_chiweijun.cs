/*
 * Sets up a four-point card that places a Follower_chiweijun, with 最大张数 3 and a fixed description.
 */
using UnityEngine;

public class CardFollower_chiweijun : CardFollower
{
    public CardFollower_chiweijun()
    {
        Name = "赤卫军";
        AbilityDescribe = "召唤一个3攻击力/8生命值的<color=#3300FF>赤卫军</color>，攻击时对敌方【护卫】造成双倍伤害";
        NeedPoint = true;
        ConsumePoints = 4;
        follower = new Follower_chiweijun();
        最大张数 = 3;
    }
}
