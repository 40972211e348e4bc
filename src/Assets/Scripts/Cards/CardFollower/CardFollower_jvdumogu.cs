/*
 * Sets up a three-point card that places a Follower_jvdumogu, with 最大张数 4 and a fixed description.
 */
using UnityEngine;

public class CardFollower_jvdumogu : CardFollower
{
    public CardFollower_jvdumogu()
    {
        Name = "剧毒蘑菇";
        AbilityDescribe = "召唤一个3生命值/1攻击力的<color=#3300FF>剧毒蘑菇</color>，死亡后对周围敌人造成2伤害";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_jvdumogu();
        最大张数 = 4;
    }
}
