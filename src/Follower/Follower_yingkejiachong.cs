/*
 * A plain guard beetle with no special ability. Targeting simply performs a normal attack.
 */
using UnityEngine;

public class Follower_yingkejiachong:  Follower
{
    public Follower_yingkejiachong()
    {
        Name = "硬壳甲虫";
        种族 = 系统种族.神秘; 
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.护卫;
        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo + "普通的甲虫";
        Life = 5;Attack = 1;
    }

    public override bool OnAimEffect(Follower follower)
    {
        // Success requires both the base targeting check and the attack.
        return base.OnAimEffect(follower) && OnAttack(follower);
    }
}
