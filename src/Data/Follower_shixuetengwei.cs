/*
 * Defines a guard follower with 5 life and 3 attack. After each successful attack it gains +1
 * attack and remembers the target. If that remembered target is the follower it kills, it gains +3
 * life. Both the attack bonus and the life bonus are applied in animation callbacks.
 */
using UnityEngine;

public class Follower_shixuetengwei : Follower
{
    /// <summary>
    /// The last attack target. It is written only in the OnAttack callback and compared in
    /// OnKillFollower.
    /// </summary>
    private Follower attackaim;
    public Follower_shixuetengwei()//构造函数
    {
        //获得随从名字
        this.Name = "嗜血藤卫";

        //设置种族
        this.种族 = Follower.系统种族.魔绿;

        //设置势力
        this.势力 = Follower.系统势力.弥法森林;

        //设置职介
        this.职介 = Follower.系统职介.护卫;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        传闻 = "“进化出忠实基因的藤条“";

        //获取传闻
        base.GetStory();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + "攻击时+1攻击力，目标死亡时+3生命值" + 传闻;

        //生命值
        this.Life = 5;

        //攻击力
        this.Attack = 3;

        //死亡掉落召唤点
        this.死亡掉落召唤点 = 1;
    }

    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        return base.OnAimEffect(follower)&&this.OnAttack(follower, true);//攻击敌方
    }

    /// <summary>
    /// Extra behaviour runs only when the base attack succeeds; a failed attack changes nothing.
    /// </summary>
    public override bool OnAttack(Follower aim, bool onlyenamy)
    {
        //普通攻击
        if (base.OnAttack(aim, onlyenamy))
        {
            StaticEffectAnim(Position, 0.5f, new AnimationManager.animDone(delegate ()
            {
                this.Attack++;
                // The target is recorded inside the 0.5 callback, not when OnAttack returns.
                this.attackaim = aim;
                Sync();
            }));
            return true;
        }
        return false;
    }

    public override void OnKillFollower(Follower deadfollower)
    {
        //击杀随从
        if (this.attackaim==deadfollower)
        {
            EffectAnim(deadfollower.Position, Position, 0, 1f, new AnimationManager.animDone(delegate ()
            {
                this.Life += 3;
                Sync();
            }));
        }
    }
}
