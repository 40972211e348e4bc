/*
 * Sets up a three-point card that places a Follower_baoyanhua; the description embeds that
 * follower's Attack and Life, so the follower is created first.
 */
using UnityEngine;

public class CardFollower_baoyanhua : CardFollower
{
    public CardFollower_baoyanhua()
    {
        Name = "爆炎花";
        NeedPoint = true;
        ConsumePoints = 3;
        follower = new Follower_baoyanhua();
        AbilityDescribe = "召唤一个" + follower.Attack.ToString() + "攻击力/" + follower.Life.ToString() + "生命值的爆炎花，【死亡】时对周围敌人造成6伤害";
    }
}
