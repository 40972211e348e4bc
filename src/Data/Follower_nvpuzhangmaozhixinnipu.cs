/*
 * Defines a core follower whose attack is not limited to enemies and does not draw a
 * counterattack. When it hits a follower of its own side, that follower gains +1 attack. Life and
 * attack both start at 0.
 */
using UnityEngine;

public class Follower_nvpuzhangmaozhixinnipu : Follower
{
    public Follower_nvpuzhangmaozhixinnipu()//构造函数

    {
        //获得随从名字
        this.Name = "女仆长·猫之心·尼普";

        //设置种族
        this.种族 = Follower.系统种族.精灵;

        //设置势力
        this.势力 = Follower.系统势力.克莱西亚;

        //设置职介
        this.职介 = Follower.系统职介.核心;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        传闻 = "““不要怕，客人，我会好好招待您的”（甩鞭子）“";

        //获取传闻
        base.GetStory();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + "可以攻击己方随从，攻击己方随从时，目标+1攻击力" + "<br>尼普进行普通攻击时目标不会【反击】" + 传闻;

        //生命值
        this.Life = 0;

        //攻击力
        this.Attack = 0;

        //不被反击
        this.是否被反击 = false;
    }

    /// <summary>
    /// Passes false as the enemy-only flag (named onlyenamy in the two-argument OnAttack), so
    /// allied followers are not filtered out as targets here.
    /// </summary>
    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        if (base.OnAimEffect(follower))
        {
            //攻击敌方
            this.OnAttack(follower, false);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Overrides the one-argument OnAttack. Extra behaviour happens only if the base attack
    /// succeeds.
    /// </summary>
    public override bool OnAttack(Follower aim)
    {
        //普通攻击
        if (base.OnAttack(aim))
        {
            //效果加成
            if (aim.Master==this.Master)
            {
                //攻击加成
                HurtAction.addFollowerAttack(aim, 1, this);
            }
            return true;
        }
        return false;
    }
}
