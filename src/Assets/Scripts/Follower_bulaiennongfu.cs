/*
 * Follower with 5 life and 2 attack and 等待触发效果回合数 of 1. Its triggered effect heals its master's
 * 玩家的核心 by 2 after a one-second animation.
 */
using UnityEngine;
public class Follower_bulaiennongfu : Follower
{
    public Follower_bulaiennongfu()
    {
        Name = "布莱恩农夫";

        Life = 5;
        Attack = 2;
        种族 = 系统种族.智灵;
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.普通;
        每回合攻击次数 = 1;
        剩余攻击次数 = 1;
        等待触发效果回合数 = 1;
        死亡掉落召唤点 = 1;
        GetBaseInfo();
        传闻 = "滚开！该死的秋嘲鸟！";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "每回合为你的【核心】随从+2生命" + 传闻;
    }

    public override void OnTriggerEffect()
    {
        base.OnTriggerEffect();
        // The master's core must exist at this point, because coref.Position is read with no null
        // check.
        Follower coref = Master.玩家的核心;
        EffectAnim(Position, coref.Position, 0, 1, delegate
        {
            HurtAction.cureNum(coref, 2, this);
        });
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower, true);
    }
}
