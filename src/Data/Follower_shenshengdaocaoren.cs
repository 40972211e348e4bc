/*
 * Defines a core follower with 35 life and 0 attack that carries a level-1 Buff_busi once it
 * enters the map. When it dies, its life is simply set back to 35. Targeting is an enemy-only
 * attack.
 */
using UnityEngine;

public class Follower_shenshengdaocaoren : Follower
{
    public Follower_shenshengdaocaoren()//构造函数

    {
        //获得随从名字
        this.Name = "神圣稻草人";

        //设置种族
        this.种族 = Follower.系统种族.神秘;

        //设置势力
        this.势力 = Follower.系统势力.克莱西亚;

        //设置职介
        this.职介 = Follower.系统职介.核心;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        传闻 = "“不死，无害“";

        //获取传闻
        base.GetStory();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + 传闻;

        //生命值
        this.Life = 35;

        //攻击力
        this.Attack = 0;

        //攻击次数
        this.每回合攻击次数 = 1;
    }

    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        return base.OnAimEffect(follower) && this.OnAttack(follower, true);//攻击敌方
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        // The base entry runs first, and the buff is attached afterwards.
        base.JumpToMap(isEnamy);
        //获得不死buff
        AddBuff(new Buff_busi(1), true);
    }

    /// <summary>
    /// Replaces the base death handling: base.OnDeath is never called.
    /// </summary>
    public override void OnDeath()
    {
        //死亡回复
        this.Life = 35;
        // Life is set to 35 straight away and again when the 0.3 animation finishes, so it holds
        // 35 even if it changed during the animation.
        StaticEffectAnim(Position, 0.3f,
            new AnimationManager.animDone(delegate ()
            {
                this.Life = 35;
            }));
    }
}
