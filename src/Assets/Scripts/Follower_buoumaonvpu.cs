/*
 * Maid follower with 4 life and 2 attack and no special ability. Aiming attacks enemies and
 * reports success whenever the base aim check passes.
 */
using UnityEngine;
public class Follower_buoumaonvpu : Follower
{
    public Follower_buoumaonvpu()
    {
        Name = "布偶猫女仆";
        种族 = 系统种族.女仆;
        势力 = 系统势力.员工;
        职介 = 系统职介.普通;

        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo + " ";
        
        Life = 4;
        Attack = 2;
    }

    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            OnAttack(follower, true);
            return true;
        }
        return false;
    }
}
