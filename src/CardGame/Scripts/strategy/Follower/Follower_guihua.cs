/*
 * Sets up a follower that hands control of its killer to its own master when it dies. OnHurt
 * remembers a non-核心 attacker whose hit left this follower at Life 0 or less. OnDeath then
 * animates toward that killer, sets its Master and reports the change to the server, before
 * running the base death handling.
 */
using UnityEngine;
using System;
using DG.Tweening;

public class Follower_guihua : Follower
{   
    Follower killer = null;
    public Follower_guihua()
    {
        Name = "诡花";
        种族 = 系统种族.魔绿;
        势力 = 系统势力.弥法森林;
        Life = 4;
        Attack = 2;
        职介 = 系统职介.普通;
        死亡掉落召唤点 = 1;
        GetBaseInfo();
        传闻 = "“牺牲，转化“";
        GetStory(); 
        PassiveAbilityDescribe = baseinfo+ "死亡时获得击杀者的控制权(对【核心】无效)"+传闻;
    }
    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower)&&OnAttack(follower,true);
    }
    public override void OnHurt(Follower attacker, int hurtnum = 0)
    {   
        base.OnHurt(attacker,0);
        if(Life<=0&&attacker!=null&&attacker.职介!=系统职介.核心)
        {   
            killer = attacker;
        }
    }
    public override void OnDeath()
    {   
        if(killer!=null)
        {   
            EffectAnim(this.Position,killer.Position,0,1,()=>
            {
                killer.Master = Master;
                // The message ends with the killer's grid x and y joined by a comma, so a killer
                // at (2,3) gives "Action:ChangeFollowerMaster:2,3".
                maingame.SendMessageToServer("Action:ChangeFollowerMaster:"+killer.Position.x.ToString()+","+killer.Position.y);
            }
            );
        }
        base.OnDeath();
    }
}
