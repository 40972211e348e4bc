/*
 * Defines an assassin follower with 8 life and 4 attack that gains a level-4 Buff_yazhi after the
 * normal map entry. Targeting is an enemy-only attack.
 */
using UnityEngine;

public class Follower_mochihu : Follower
{
    public Follower_mochihu()//构造函数

    {
        //获得随从名字
        this.Name = "魔齿虎";

        //设置种族
        this.种族 = Follower.系统种族.神秘;

        //设置势力
        this.势力 = Follower.系统势力.弥法森林;

        //设置职介
        this.职介 = Follower.系统职介.刺客;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        传闻 = "“小心你的脖子…“";

        //获取传闻
        base.GetStory();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + "入场时具有【压制4】" + 传闻;

        //设置生命值
        this.Life = 8;

        //设置攻击力
        this.Attack = 4;
    }

    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        return base.OnAimEffect(follower) && this.OnAttack(follower, true);//攻击敌方
    }

    /// <summary>
    /// The buff is added only after base.JumpToMap has run; level 4 matches the 压制4 in the
    /// description.
    /// </summary>
    public override void JumpToMap(bool isEnamy = false)
    {
        //普通入场效果
        base.JumpToMap(isEnamy);

        //获得压制buff
        AddBuff(new Buff_yazhi(4), true);
    }
}
