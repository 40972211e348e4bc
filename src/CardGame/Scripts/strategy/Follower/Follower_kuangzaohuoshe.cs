/*
 * Sets up a follower that, after any damage it takes, deals 2 damage to each follower returned by
 * GetAroundFollowers, friend or foe. Each hit comes after its own short animation.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_kuangzaohuoshe : Follower
{   
    public Follower_kuangzaohuoshe()
    {
        Name = "狂躁火蛇";
        种族 = 系统种族.神秘;
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.普通;
        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo +"被攻击后对周围所有随从造成2伤害";
        Life = 3; 
        Attack = 2;
    }
    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower)&&OnAttack(follower,true);
    }
    public override void OnHurt(Follower attacker, int hurtnum = 0)
    {   
        base.OnHurt(attacker,hurtnum);
        // The splash runs without checking the attacker or the amount of damage taken.
        foreach (var item in GetAroundFollowers())
        {
        EffectAnim(this.Position,item.Position,0,0.5f,()=>{
        HurtAction.hurt(this,item,2);
        });
        }
    }
}
