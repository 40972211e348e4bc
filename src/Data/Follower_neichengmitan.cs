/*
 * Defines an assassin follower with 4 life and 3 attack that refuses to be a spell target.
 * Targeting is an enemy-only attack.
 */
using UnityEngine;

public class Follower_neichengmitan : Follower
{
    public Follower_neichengmitan()//构造函数

    {
        //获得随从名字
        this.Name = "内城密探";

        //设置种族
        this.种族 = Follower.系统种族.智灵;

        //设置势力
        this.势力 = Follower.系统势力.帝国宫廷;

        //设置职介
        this.职介 = Follower.系统职介.刺客;

        //获取基础信息
        base.GetBaseInfo();
        
        //设置传闻
        传闻 = "“隔墙有耳，如影随形“";

        //获取传闻
        base.GetStory();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + "不能成为法术的目标" + 传闻;

        //生命值
        this.Life = 4;

        //攻击力
        this.Attack = 3;
    }

    /// <summary>
    /// Always returns false, so any caller that asks this check gets a refusal for spells.
    /// </summary>
    public override bool CheckCanBeMagiced()
    {
        //法术检查
        return false;
    }

    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        if (base.OnAimEffect(follower))
        {
            //攻击敌方
            this.OnAttack(follower, true);
            // true reflects only the base check; the result of OnAttack is ignored.
            return true;
        }
        return false;
    }
}
