/*
 * Ranged follower with 13 life and 5 attack. When it kills any follower, it heals each surrounding
 * follower of the same master by 3 through HurtAction.cureNum.
 */
using UnityEngine;
public class Follower_aertemisi : Follower
{
    public Follower_aertemisi()
    {
        Name = "阿尔忒弥斯";
        种族 = 系统种族.女仆;
        势力 = 系统势力.管理层;
        职介 = 系统职介.射手;
        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo + "击杀一个目标时，周围的我方随从+3生命";

        Life = 13;
        Attack = 5;
    }

    public override void OnKillFollower(Follower killed)
    {
        base.OnKillFollower(killed);
        foreach (Follower follower in GetAroundFollowers())
        {
            if (follower.Master == Master)
            {
                HurtAction.cureNum(follower, 3, this);
            }
        }
    }

    /// <summary>
    /// Returns true whenever the base aim check passes, even when OnAttack itself declines the
    /// attack.
    /// </summary>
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
