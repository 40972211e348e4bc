/*
 * Sets up a four-point card that places a Follower_binghaikuilei, with 最大张数 3; its description
 * pulls Attack and Life from the follower created just before it.
 */
using UnityEngine;

public class CardFollower_binghaikuilei : CardFollower
{
    public CardFollower_binghaikuilei()
    {
        Name = "冰海傀儡";
        ConsumePoints = 4;
        最大张数 = 3;
        follower = new Follower_binghaikuilei();
        AbilityDescribe = "召唤一个" + follower.Attack.ToString() + "攻击力/" + follower.Life.ToString() + "生命值的<color=#3300FF>冰海傀儡</color><br>上场时周围所有敌我【海洋】属性随从无法攻击，并获得周围【海洋】属性随从数的额外攻击力";
    }
}
