/*
 * Sets up a 射手 follower that poisons what it attacks and strikes back at one attacker position. A
 * successful OnAttack schedules a 【中毒1】 buff on the target after a short animation. OnHurt deals 3
 * extra damage to an attacker whose cell has the same x and a y one greater.
 */
using UnityEngine;
using DG.Tweening;
public class Follower_hebianduxie : Follower
{
    public Follower_hebianduxie()
    {   
        Name = "河边毒蝎";
        种族 = 系统种族.神秘;
        势力 = 系统势力.弥法森林;
        Life = 3;
        Attack = 2;
        职介 = 系统职介.射手;
        GetBaseInfo();
        传闻 = "“从背后攻击它可不是个好主意“";
        GetStory(); 
        PassiveAbilityDescribe = baseinfo+"使攻击目标获得【中毒1】<br>被攻击时若攻击的随从位于上邻位，对攻击者造成额外3伤害"+传闻;
    }
    public override bool OnAimEffect(Follower follower)
    {   
        if(base.OnAimEffect(follower))
        {
            if(OnAttack(follower,true))
            StaticEffectAnim(Position,0.5f,()=>{
            follower.AddBuff(new Buff_Poisoning(1),true);
            });
            // Returns true once the base check passes, whether or not the attack landed.
            return true;
        }
        
        return false;
    }
    public override void OnHurt(Follower attacker, int hurtnum = 0)
    {
        base.OnHurt(attacker,hurtnum);
        if(attacker!=null)
        {   
            if(attacker.Position.x==this.Position.x && attacker.Position.y==this.Position.y+1)
            {
                HurtAction.hurt(this,attacker,3);
            }
        }
    }
}
