/*
 * Sets up an eight-point card that places a Follower_chongfengshibing, with a fixed name and
 * rich-text description.
 */
using UnityEngine;

public class CardFollower_chongfengshibing : CardFollower
{
    public CardFollower_chongfengshibing()
    {
        Name = "冲锋士兵";
        AbilityDescribe = "召唤一个4攻击力/9生命值的<color=#3300FF>冲锋士兵</color>，每回合可以攻击2次";
        NeedPoint = true;
        ConsumePoints = 8;
        follower = new Follower_chongfengshibing();
    }
}
