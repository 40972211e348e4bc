/*
 * The 10-Attack, 1-Life follower that Follower_cuishiyuan spawns. After its 3-turn wait,
 * OnTriggerEffect checks that it was never hurt and that its linked follower is still alive. If
 * so, it gives that follower Buff_Poisoning(10) and calls its OnTriggerEffect; either way, the
 * wait counter is then set to -1.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_dujitang : Follower
{
    /// <summary>
    /// OnHurt sets this after the base handler runs, so any hurt call, from either side, blocks the
    /// trigger.
    /// </summary>
    public bool hasattacked;
    public Follower_cuishiyuan cuishiyuan;
    public Follower_dujitang() : base()
    {
        Name = "毒鸡汤";
        种族 = 系统种族.神秘;
        势力 = 系统势力.帝国宫廷;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“不咸不淡，味道好极了“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "-" + 传闻;
        Life = 1;
        Attack = 10;
        等待触发效果回合数 = 3;
        hasattacked = false;
    }
    public override void OnTriggerEffect()
    {
        base.OnTriggerEffect();
        if(!hasattacked && cuishiyuan != null && cuishiyuan.Life > 0)
        {
            EffectAnim(Position, cuishiyuan.Position, 0, 0.5f, () =>
            {
                cuishiyuan.AddBuff(new Buff_Poisoning(10),true);
                cuishiyuan.OnTriggerEffect();
            });
        }
        等待触发效果回合数 = -1;
    }
    public override void OnHurt(Follower attacker, int hurtnum = 0)
    {
        base.OnHurt(attacker, hurtnum);
        hasattacked = true;
    }
    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            OnAttack(follower);
            return true;
        }
        else return false;
    }

}
