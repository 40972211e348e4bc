/*
 * A small attacker whose death also adds one to its owner's 玩家的资源数, on top of the base death
 * handling and its 死亡掉落召唤点 of 1.
 */
using UnityEngine;

public class Follower_xiaojingling :Follower
{
    public Follower_xiaojingling():base()
    {
        Name = "小精灵";
        种族 = 系统种族.精灵; 
        势力 = 系统势力.克莱西亚;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "祝福这些可爱的小家伙吧";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "由精灵王的力量苏生的随从，死亡后为你+1召唤点" + 传闻;
        Life = 3;Attack = 3;
        死亡掉落召唤点=1;
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower);
    }

    public override void OnDeath()
    {
        base.OnDeath();
        // The increment happens after base.OnDeath, directly on the owner's resource count.
        Master.玩家的资源数++;
    }
}
