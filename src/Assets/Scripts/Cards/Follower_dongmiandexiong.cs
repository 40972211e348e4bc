/*
 * A 0-Attack follower that grows when hurt. The first OnHurt call gives +5 Attack and clears
 * 首次被攻击, and each later call gives +1. Both changes are applied in StaticEffectAnim callbacks
 * followed by Sync.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_dongmiandexiong : Follower
{
    /// <summary>
    /// This flag stays true until the first hurt callback has run, and it decides between the +5
    /// and +1 branches.
    /// </summary>
    bool 首次被攻击;
    public Follower_dongmiandexiong() : base()
    {
        Name = "冬眠的熊";
        种族 = 系统种族.神秘;
        势力 = 系统势力.弥法森林;
        Life = 14;
        Attack = 0;
        职介 = 系统职介.普通;
        首次被攻击 = true;
        死亡掉落召唤点 = 1;
        GetBaseInfo();
        传闻 = "“别吵醒它……“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "被首次攻击后攻击力+5，此后被攻击时+1攻击力" + 传闻;
    }
    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower);
    }
    public override void OnHurt(Follower attacker, int hurtnum)
    {
        if (首次被攻击)
        {
            StaticEffectAnim(Position, 0.5f, () =>
            {
                Attack += 5;
                首次被攻击 = false;
                Sync();
            });
            return;
        }
        StaticEffectAnim(Position, 0.5f, () =>
        {
            Attack += 1;
            Sync();
        });

    }
}
