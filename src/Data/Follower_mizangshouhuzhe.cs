/*
 * Defines a guard follower with 10 life and 3 attack that remembers the last follower to hurt it.
 * If it dies and that follower has another master, it asks the server to create a 深海秘宝 card with
 * cost 0. OnHurt fills killer and OnDeath reads it, so the outcome depends on the most recent
 * OnHurt call before death.
 */
using System;
using UnityEngine;

public class Follower_mizangshouhuzhe : Follower
{
    /// <summary>
    /// The last attacker passed to OnHurt; it stays null until the first hit.
    /// </summary>
    public Follower killer;//击杀者

    public Follower_mizangshouhuzhe()//构造函数

    {
        //获得随从名字
        this.Name = "密藏守护者";

        //设置种族
        this.种族 = Follower.系统种族.海洋;

        //设置势力
        this.势力 = Follower.系统势力.亚特兰海渊;

        //设置职介
        this.职介 = Follower.系统职介.护卫;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        传闻 = "“无声而恐怖的守卫“";

        //获取传闻
        base.GetStory();

        //设置生命值
        this.Life = 10;

        //设置攻击力
        this.Attack = 3;

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + "被敌方随从击杀时，将一张【深海秘宝】置入对手手牌，且其消耗召唤点为0" + 传闻;
    }

    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        return base.OnAimEffect(follower) && this.OnAttack(follower, true);//攻击敌方
    }
    /// <summary>
    /// Calls the base handler with 0 rather than hurtnum, then overwrites killer, so only the
    /// latest attacker is kept.
    /// </summary>
    public override void OnHurt(Follower attacker, int hurtnum)
    {
        //受伤
        base.OnHurt(attacker, 0);

        //记录击杀者
        killer = attacker;
    }

    public override void OnDeath()
    {
        //普通死亡
        base.OnDeath();

        //发挥作用
        if (killer != null&&killer.Master!=this.Master)
        {
            StaticEffectAnim(this.Position, 0.5f, new AnimationManager.animDone(delegate ()
            {
                // The server request goes out only after the 0.5 animation at its own position
                // finishes.
                maingame.SendMessageToServer("Action:CreateCard:深海秘宝:Cost:0");
            }));
        }
    }

}
