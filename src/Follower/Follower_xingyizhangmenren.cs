/*
 * A guard with a periodic power spike and a chance of attacking twice. Every trigger adds 5 Attack
 * and restarts the countdown at 4. OnAttack deals special splash damage when the countdown reads
 * 0. OnAimEffect rolls a one-in-five chance of attacking twice and picks the attack sound
 * accordingly.
 */
using System.Collections.Generic;
using UnityEngine;

public class Follower_xingyizhangmenren : Follower
{
    public Follower_xingyizhangmenren():base()
    {
        Name ="形意掌门人";
        种族 = 系统种族.智灵; 
        势力 = 系统势力.帝国宫廷;
        职介 = 系统职介.护卫;
        GetBaseInfo();
        传闻 = "“来我被窝里斗“" ;
        GetStory();
        PassiveAbilityDescribe = baseinfo + "偷袭：攻击时有1/5概率攻击2次<br>闪电鞭：每过5回合，攻击力+5，并对目标的相邻目标造成3伤害" + 传闻;
        Life = 15;Attack = 1;
        音频列表= new List<AudioClip>();
        音频列表.Add(AudiosFactory.Instance.GetClip(0));
        音频列表.Add(AudiosFactory.Instance.GetClip(1));
        音频列表.Add(AudiosFactory.Instance.GetClip(2));
        音频列表.Add(AudiosFactory.Instance.GetClip(3));
        音频列表.Add(AudiosFactory.Instance.GetClip(4));
        // Random.Range with int bounds excludes the upper bound, so the attack sound is one of
        // clips 0 to 2.
        攻击音效 = 音频列表[Random.Range(0 ,3)];
        死亡音效 = 音频列表[4];
        等待触发效果回合数=4;
    }

    public override void OnTriggerEffect()
    {
        base.OnTriggerEffect();
        Attack += 5;
        Sync();
        等待触发效果回合数=4;
    }
    public override bool OnAttack(Follower aim, bool onlyenamy = true)
    {
        // When the countdown is 0, the target is hit with full Attack. Each follower around the
        // target is then hit with Attack temporarily set to 3, and the original Attack is restored
        // afterwards.
        if(等待触发效果回合数 == 0)
        {
            int originAtk = Attack;
            base.OnAttack(aim);
            Attack = 3;
            foreach(Follower fol in aim.GetAroundFollowers())
            {
                base.OnAttack(fol);
                Sync(fol.Position , fol);
            }
            Attack=originAtk;
            return true;
        }
        return base.OnAttack(aim, onlyenamy);
    }

    public override bool OnAimEffect(Follower follower)
    {
        if(base.OnAimEffect(follower))
        {
            // Range(0,5) yields 0 to 4, so matching 1 is a 1-in-5 chance.
            if(Random.Range(0 , 5) == 1)
            {
                攻击音效 = 音频列表[3];OnAttack(follower, true);
                // 剩余攻击次数 is set to 1 between the two calls, so the second attack runs with one
                // attack available.
                剩余攻击次数 = 1;OnAttack(follower, true);
            }
            else
            {
                攻击音效 = 音频列表[Random.Range(0 , 3)];OnAttack(follower, true);
            }
            
        
            return true;
        }
        return false;
    }
}
