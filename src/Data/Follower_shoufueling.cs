/*
 * Defines an undead follower with 4 life and 2 attack. It rejects spells and rejects targeting by
 * followers whose 职介 is 刺客, 射手, 护卫 or 核心. It tracks who last targeted or lethally hurt it, and
 * after death deals 3 damage to that follower once an animation finishes.
 */
using UnityEngine;

public class Follower_shoufueling : Follower
{
    /// <summary>
    /// Set by OnBeAimed for an accepted aimer, and by OnHurt when the hit leaves life at 0 or
    /// below.
    /// </summary>
    private Follower killer;
    public Follower_shoufueling()//构造函数

    {
        //获得随从名字
        this.Name = "受缚恶灵";

        //设置种族
        this.种族 = Follower.系统种族.亡灵;

        //设置势力
        this.势力 = Follower.系统势力.旧墓;

        //设置职介
        this.职介 = Follower.系统职介.普通;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        传闻 = "“我在牢笼之外，你在牢笼之中“";

        //获取传闻
        base.GetStory();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + "无法成为法术/核心/护卫/刺客/战士/射手的目标，死亡后对击杀者造成3伤害" + 传闻;

        //生命值
        this.Life = 4;

        //攻击力
        this.Attack = 2;

        //死亡掉落召唤点
        this.死亡掉落召唤点 = 1;
    }

    public override bool CheckCanBeMagiced()
    {
        //法术检查
        return false;
    }

    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        return base.OnAimEffect(follower) && this.OnAttack(follower, true);//攻击敌方
    }
    
    public override bool OnBeAimed(Follower f)
    {
        //被靶向
        if (f.职介==系统职介.刺客||f.职介==系统职介.射手||f.职介==系统职介.护卫||f.职介==系统职介.核心)
        {
            return false;
        }
        // Any accepted aimer becomes killer at once, even if it does not go on to finish this
        // follower.
        killer = f;
        return true;
    }
    public override void OnHurt(Follower attacker, int hurtnum = 0)
    {
        base.OnHurt(attacker, hurtnum);
        // Checked after the base handler has applied the hit, so only the hit that leaves life at
        // 0 or below overwrites killer.
        if (Life <= 0) killer = attacker;
    }
    public override void OnDeath()
    {
        base.OnDeath();
        // The retaliation is skipped when no one was ever recorded.
        if (killer!=null)
        {
            EffectAnim(Position, killer.Position, 0, 1f,
            new AnimationManager.animDone(delegate ()
            {
                HurtAction.hurt(this, killer, 3);
                Sync(killer.Position,killer);
            }));
        }
    }
}
