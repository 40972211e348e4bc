/*
 * Defines a guard follower with 8 life and 3 attack. It has no special effect, and targeting is an
 * enemy-only attack.
 */
using UnityEngine;

public class Follower_quanshuishouwei : Follower
{
    public Follower_quanshuishouwei()//构造函数

    {
        //获得随从名字
        this.Name = "泉水守卫";

        //设置种族
        this.种族 = Follower.系统种族.精灵;

        //设置势力
        this.势力 = Follower.系统势力.弥法森林;

        //设置职介
        this.职介 = Follower.系统职介.护卫;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        传闻 = "“只有在接近者怀有恶意时才会显现并进攻“";

        //获取传闻
        base.GetStory();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + 传闻;

        //生命值
        this.Life = 8;

        //攻击力
        this.Attack = 3;
    }

    /// <summary>
    /// OnAttack runs only when the base targeting check passes; true needs both to succeed.
    /// </summary>
    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        return base.OnAimEffect(follower) && this.OnAttack(follower, true);//攻击敌方
    }
}
