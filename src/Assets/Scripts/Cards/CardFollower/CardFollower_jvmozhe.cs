/*
 * Sets up a five-point card that places a Follower_jvmozhe, with a fixed name and rich-text
 * description.
 */
using UnityEngine;

public class CardFollower_jvmozhe : CardFollower
{
    public CardFollower_jvmozhe()
    {
        Name = "聚魔者";
        AbilityDescribe = "召唤一个2攻击力/8生命值的<color=#3300FF>聚魔者</color>，周围每有1个随从，每回合给你1召唤点";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_jvmozhe();
    }
}
