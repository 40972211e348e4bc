/*
 * Defines a guard follower with 4 life and 1 attack. It has no special effect, and targeting is an
 * enemy-only attack.
 */
using UnityEngine;

public class Follower_shuiqingshu : Follower
{
    public Follower_shuiqingshu()//构造函数

    {
        //获得随从名字
        this.Name = "水青树";

        //设置种族
        this.种族 = Follower.系统种族.魔绿;

        //设置势力
        this.势力 = Follower.系统势力.弥法森林;

        //设置职介
        this.职介 = Follower.系统职介.护卫;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        传闻 = "“一种树“";

        //获取传闻
        base.GetStory();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + 传闻;

        //生命值
        this.Life = 4;

        //攻击力
        this.Attack = 1;
    }

    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        if (base.OnAimEffect(follower))
        {
            //攻击敌方
            this.OnAttack(follower, true);
            // Returns true once the base check passes, even if OnAttack fails.
            return true;
        }
        return false;
    }
}
