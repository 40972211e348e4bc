/*
 * Core-class follower with 100 life, 3 attack and one attack per turn. Its description falls back
 * to an empty string when baseinfo is null.
 */
using UnityEngine;
public class Follower_ceshihexin : Follower
{
    public Follower_ceshihexin()
    {
        Name = "测试核心";
        种族 = 系统种族.智灵;
        势力 = 系统势力.帝国宫廷;

        Life = 100;
        Attack = 3;
        职介 = 系统职介.核心;

        每回合攻击次数 = 1;

        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo ?? "";
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower, true);
    }
}
