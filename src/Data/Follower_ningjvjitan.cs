/*
 * Defines a 20-life follower that cannot attack. On each effect trigger it counts same-master
 * followers next to it and heals the core follower: +2 life per neighbour, or +4 life and +1
 * attack for each neighbour from 弥法森林. The counts are taken when the trigger fires, and the
 * results are applied to 核心随从 after a short animation.
 */
using System.Collections.Generic;
using UnityEngine;

public class Follower_ningjvjitan : Follower
{
    public Follower_ningjvjitan()//构造函数
    {
        //设置生命值和初始攻击力
        this.Life = 20;
        // Zero attack, zero attacks per turn and zero remaining attacks together keep it from
        // attacking.
        this.Attack = 0;//没有攻击能力 

        //设置职介
        this.职介 = Follower.系统职介.普通;

        //无攻击能力
        this.每回合攻击次数 = 0;
        this.剩余攻击次数 = 0;

        //设置随从名称
        this.Name = "凝聚祭坛";

        //种族
        this.种族 = Follower.系统种族.神迹;

        //阵营
        this.势力 = Follower.系统势力.弥法森林;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        this.传闻 = "寂静的守护祭坛";

        //获取传闻
        base.GetStory();

        //设置 PassiveAbilityDescribe
        this.PassiveAbilityDescribe = this.baseinfo + "相邻每存在1个己方随从，每回合为你的<color=#FF00CC>【核心】</color>+2生命值，若存在<i><b>弥法森林</i></b>随从，每个为你的【核心】+1攻击力/+4生命值" + 传闻;

        //等待触发效果回合数
        等待触发效果回合数 = 0;

        //死亡掉落召唤点数
        死亡掉落召唤点 = 1;
    }
    
    public override void OnTriggerEffect()
    {
        //普通效果加成
        base.OnTriggerEffect();
        //获得周围随从数
        List<Follower> followers = GetAroundFollowers();
        // Every qualifying neighbour falls into exactly one of the two counters.
        int 周围相邻己方随从数 = 0;
        int 弥法森林随从数 = 0;
        for (int i = 0; i < followers.Count; i++)
        {
            // Euclidean distance of at most 1 keeps only orthogonal neighbours. A diagonal such as
            // (1,1) away is about 1.414 and is left out. The owner check drops enemies.
            if (Vector2Int.Distance(followers[i].Position,this.Position)<=1&&followers[i].Master==this.Master)
            {
                if (followers[i].势力!=系统势力.弥法森林)
                {
                    周围相邻己方随从数++;
                }
                else
                {
                    弥法森林随从数++;
                }
            }
        }

        StaticEffectAnim(Position, 0.3f,
            new AnimationManager.animDone(delegate ()
                {
                    // With two ordinary neighbours and one 弥法森林 neighbour, the core is healed
                    // 2*2+1*4 = 8 and gains 1 attack. With no neighbours it is healed 0.
                    HurtAction.cureNum(核心随从, 周围相邻己方随从数*2+弥法森林随从数*4, this);
                    HurtAction.addFollowerAttack(核心随从, 弥法森林随从数, this);
                    Sync(核心随从);
                }));
        // The wait counter goes back to 0 straight after the animation is queued, as in the
        // constructor.
        等待触发效果回合数 = 0;
    }
}
