/*
 * Sets up a follower that, when it dies, gives every friendly 护卫 on the map +1 Attack, each after
 * its own short animation. All of these are scheduled before the base death handling runs.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_jiaoloushaobing : Follower
{
    public Follower_jiaoloushaobing()
    {
        Name = "角楼哨兵";
        种族 = 系统种族.智灵;
        势力 = 系统势力.帝国宫廷;
        职介 = 系统职介.普通;
        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo+"死亡后所有己方【护卫】+1攻击力";
        Life = 5;
        Attack = 3;
        // This later assignment replaces the 普通 set above, so the follower ends up a 护卫.
        职介 = 系统职介.护卫;
    }
    public override void OnDeath()
    {   
        foreach (var item in MapFollowers)
        {
            Follower follower_aim = item.Value.GridFollower;
            if(follower_aim!=null&&follower_aim.Master == Master&&follower_aim.职介==系统职介.护卫)
            {
                EffectAnim(Position,follower_aim.Position,0,0.3f,()=>{
                follower_aim.Attack++;
                this.Sync(item.Key,follower_aim);
                });
            }
        }
        base.OnDeath();
    }
    public override bool OnAimEffect(Follower follower)
    {
        if(base.OnAimEffect(follower))
        {
            // The result of OnAttack is ignored; the method returns true once the base check
            // passes.
            OnAttack(follower,true);
            return true;
        }
        return false;
    }
}
