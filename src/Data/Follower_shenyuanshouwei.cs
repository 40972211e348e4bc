/*
 * Defines a 海洋 guard with 7 life and 2 attack. Each time it is hurt, it gives the core follower +1
 * attack and counts that bonus in 加成攻击力. On death it takes the counted total back off the core's
 * attack, without letting it go below 0. Targeting is an enemy-only attack.
 */
using UnityEngine;

public class Follower_shenyuanshouwei : Follower
{
    /// <summary>
    /// The total attack handed to the core so far; it grows by 1 in each hurt callback.
    /// </summary>
    private int 加成攻击力;
    public Follower_shenyuanshouwei()//构造函数

    {
        //获得随从名字
        this.Name = "深渊守卫";

        //设置种族
        this.种族 = Follower.系统种族.海洋;

        //设置势力
        this.势力 = Follower.系统势力.亚特兰海渊;

        //设置职介
        this.职介 = Follower.系统职介.护卫;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        传闻 = "陆生动物禁止靠近";

        //获取传闻
        base.GetStory();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + "每当受到伤害时为己方【核心】+1攻击力" + 传闻;

        //生命值
        this.Life = 7;

        //攻击力
        this.Attack = 2;

        this.加成攻击力 = 0;
        //死亡掉落召唤点
        this.死亡掉落召唤点 = 1;

    }

    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        return base.OnAimEffect(follower) && this.OnAttack(follower, true);//攻击敌方
    }

    /// <summary>
    /// The base handler gets 0 rather than hurtnum. Every call, whatever the damage, gives the core
    /// +1.
    /// </summary>
    public override void OnHurt(Follower attacker,int hurtnum)
    {
        //普通受伤
        base.OnHurt(attacker, 0);

        //效果加成
        EffectAnim(Position, 核心随从.Position, 0, 1f, new AnimationManager.animDone(delegate ()
        {
            HurtAction.addFollowerAttack(核心随从, 1, this);
            this.加成攻击力++;
        }));
    }

    public override void OnDeath()
    {
        base.OnDeath();
        // If the core has 5 attack and the counted bonus is 3, the core drops to 2. If it has 1
        // attack and the bonus is 3, it is set to 0.
        if (this.核心随从.Attack-加成攻击力>=0)
        {
            this.核心随从.Attack -= 加成攻击力;
        }
        else
        {
            this.核心随从.Attack = 0;
        }
        this.Sync(this.核心随从.Position, this.核心随从);
    }

}
