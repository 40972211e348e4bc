/*
 * Follower with 4 life and 3 attack. When it dies, each surrounding follower with a different
 * master takes 6 damage, applied in a separate one-second animation callback per target.
 */
using UnityEngine;
public class Follower_baoyanhua : Follower
{
    public Follower_baoyanhua()
    {
        Name = "爆炎花";
        种族 = 系统种族.魔绿;
        势力 = 系统势力.弥法森林;

        Life = 4;
        Attack = 3;
        死亡掉落召唤点 = 2;
        GetBaseInfo();
        传闻 = "也许它只是想在死前绽放";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "【死亡】时对周围敌人造成4伤害" + 传闻;
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower, true);
    }

    public override void OnDeath()
    {
        base.OnDeath();
        foreach(Follower follower in GetAroundFollowers())
        {
            if(follower.Master != Master)
            {
                EffectAnim(Position, follower.Position, 0, 1, delegate
                {
                    HurtAction.hurt(this, follower, 6);
                    // Sync runs per target right after its damage, inside the same callback, so it
                    // follows the delayed hit.
                    Sync(follower.Position, follower);
                });
            }
        }
    }
}
