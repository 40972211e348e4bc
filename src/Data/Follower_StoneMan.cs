/*
 * Defines a follower with 5 life and 2 attack. After the normal map entry, it deals 3 damage to
 * each surrounding follower owned by a different master. Each hit lands only when its effect
 * animation finishes. Targeting uses an enemy-only attack.
 */
using UnityEngine;

public class Follower_StoneMan : Follower
{
    public Follower_StoneMan()//构造函数
    {
        //获得随从名字
        this.Name = "石巨人";

        //设置生命值
        this.Life = 5;

        //设置攻击力
        this.Attack = 2;

        //设置种族
        this.种族 = Follower.系统种族.神秘;

        //设置势力
        this.势力 = Follower.系统势力.弥法森林;

        //设置职介
        this.职介 = Follower.系统职介.普通;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        传闻 = "远古陨落文明的遗物，似乎在守护着什么";

        //获取传闻
        base.GetStory();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + "进场时对周围敌方随从造成3伤害" + 传闻;

        //死亡掉落召唤点
        this.死亡掉落召唤点 = 1;
    }

    /// <summary>
    /// Short-circuits: OnAttack runs only if the base targeting check passes, and true comes back
    /// only when both succeed.
    /// </summary>
    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        return base.OnAimEffect(follower) && this.OnAttack(follower, true);//攻击敌方
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        //普通入场效果
        base.JumpToMap(isEnamy);

        //效果伤害
        foreach (Follower f in GetAroundFollowers())
        {
            // Compares owners, so surrounding allies are skipped.
            if (f.Master!=this.Master)
            {
                EffectAnim(Position, f.Position, 0, 0.5f,
                    new AnimationManager.animDone(delegate ()
                    {
                        // Damage and Sync run in the animation callback, after the 0.5 animation.
                        // Sync comes after hurt so the damaged state is what gets pushed.
                        HurtAction.hurt(this, f, 3);
                        Sync(f);

                    }));
            }
        }
    }
}
