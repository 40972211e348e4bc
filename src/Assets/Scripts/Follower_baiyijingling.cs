/*
 * Ranged follower with 5 life and 2 attack. On death it heals each surrounding follower of the
 * same master by 3, and each heal is applied when that target's own 0.3 second effect animation
 * completes.
 */
using UnityEngine;

public class Follower_baiyijingling : Follower
{
    public Follower_baiyijingling()
    {
        Name = "白翼精灵";
        种族 = 系统种族.精灵;
        势力 = 系统势力.克莱西亚;
        GetBaseInfo();
        传闻 = "“死亡让我们重归大地“";

        Life = 5;
        Attack = 2;
        职介 = 系统职介.射手;
        GetStory();
        PassiveAbilityDescribe = baseinfo + "死亡时为周围己方随从+3生命" + 传闻;
    }

    public override void OnDeath()
    {
        base.OnDeath();
        foreach(Follower follower in GetAroundFollowers())
        {
            if(follower.Master == Master)
            {
                // The closure captures the foreach variable. Since C# 5, each iteration gets its
                // own copy, so each callback heals its own target.
                EffectAnim(Position, follower.Position, 0, 0.3f, delegate ()
                {
                    HurtAction.cureNum(follower, 3, this);
                });
            }
        }
    }

    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            OnAttack(follower, true);
            return true;
        }
        return false;
    }
}
