/*
 * Follower with 9 life and 4 attack, with 每回合攻击次数 and 剩余攻击次数 both set to 2. Aiming attacks only
 * when the base check passes.
 */
using UnityEngine;
public class Follower_chongfengshibing : Follower
{
    public Follower_chongfengshibing()
    {
        Name = "冲锋士兵";
        种族 = 系统种族.智灵;
        势力 = 系统势力.帝国宫廷;
        职介 = 系统职介.普通;

        Life = 9;
        Attack = 4;
        剩余攻击次数 = 2;
        每回合攻击次数 = 2;
        死亡掉落召唤点 = 1;
        GetBaseInfo();
        传闻 = "别想那么多了，冲啊！";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "每回合可以攻击两次" + 传闻;
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower, true);
    }
}
