/*
 * Sets up a three-point card that places a Follower_neichengmitan, with 最大张数 3 and a fixed
 * description.
 */
using UnityEngine;

public class CardFollower_neichengmitan : CardFollower
{
    public CardFollower_neichengmitan()
    {
        Name = "内城密探";
        AbilityDescribe = "召唤一个4生命值/3攻击力的<color=#3300FF>内城密探</color>，不能成为法术的目标";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_neichengmitan();
        最大张数 = 3;
    }
}
