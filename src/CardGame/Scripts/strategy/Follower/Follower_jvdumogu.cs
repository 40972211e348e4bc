/*
 * Sets up a 护卫 follower that, on death, deals 2 damage to each non-friendly follower returned by
 * GetAroundFollowers. The damage comes after the base death handling has run.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_jvdumogu : Follower
{
    public Follower_jvdumogu()
    {
        Name = "剧毒蘑菇";
        种族 = 系统种族.魔绿;
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.护卫;
        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo +"死亡后对周围敌人造成2伤害";
        Life = 3; 
        Attack = 1;
    }
    public override void OnDeath()
    {   
        base.OnDeath();
        foreach (var item in GetAroundFollowers())
        {
            if(item.Master!=Master)
                HurtAction.hurt(this,item,2);
        }
    }
    public override bool OnAimEffect(Follower follower)
    {
        if(base.OnAimEffect(follower))
        {
            // Returns true once the base check passes, regardless of the attack's result.
            OnAttack(follower,true);
            return true;
        }
        return false;
    }

}
