/*
 * Defines a guard follower with 14 life and 4 attack that enters with a level-3 Buff_yazhi. Each
 * time it takes 3 or more damage, every 压制 buff it carries is levelled up by 1. Each new level is
 * also reported to the server and refreshed on the in-scene object. Targeting is an enemy-only
 * attack.
 */
using System;
using UnityEngine;

public class Follower_panlinjvmang : Follower
{
    public Follower_panlinjvmang()//构造函数

    {
        //获得随从名字
        this.Name = "盘林巨蟒";

        //设置种族
        this.种族 = Follower.系统种族.神秘;

        //设置势力
        this.势力 = Follower.系统势力.弥法森林;

        //设置职介
        this.职介 = Follower.系统职介.护卫;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        传闻 = "“在葱郁的密林中群鸟惊起时，你最好放下脚步不要动。——《荒野求生·弥法森林篇》“";

        //获取传闻
        base.GetStory();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + "入场时具有【压制3】，受到3以上伤害时【压制】升1级" + 传闻;

        //生命值
        this.Life = 14;

        //攻击力
        this.Attack = 4;
    }

    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        return base.OnAimEffect(follower) && this.OnAttack(follower, true);//攻击敌方
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        //普通入场效果
        base.JumpToMap(isEnamy);

        //获得压制buff
        AddBuff(new Buff_yazhi(3), true);

    }

    /// <summary>
    /// The full hurtnum is passed to the base, and the threshold is checked only afterwards.
    /// </summary>
    public override void OnHurt(Follower attacker, int hurtnum)
    {
        //普通受伤过程
        base.OnHurt(attacker, hurtnum);

        //升级压制
        for (int i = 0; i < this.buff.Count; i++)
        {
            // Matching is by buffname. A hit of 2 changes nothing, and a hit of 3 or more levels
            // every matching buff once.
            if (this.buff[i].buffname=="压制" && hurtnum >= 3)
            {
                this.buff[i].levelUp(1);
                // The message is built from position and buff. At (2,1) it reads
                // "Action:SetBuff:2,1:压制:" followed by the buff's level after levelUp.
                maingame.SendMessageToServer("Action:SetBuff:" + Position.x.ToString() + "," + Position.y.ToString() + ":" + this.buff[i].buffname + ":" + this.buff[i].bufflevel);
            }
        }

        //实体化buff
        this.followerinobj.updateBuffInfos();
    }
}
