/*
 * A plain 普通 follower with 3 Life and 2 Attack that only attacks targets base accepts;
 * Follower_dasaonvpulingdui spawns it in the map corners.
 */
using UnityEngine;
using DG.Tweening;
public class Follower_dasaonvpu : Follower
{
    public Follower_dasaonvpu() : base()
    {
        Name = "打扫女仆";
        种族 = 系统种族.女仆;
        势力 = 系统势力.员工;
        职介 = 系统职介.普通;
        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo + " ";
        Life = 3;
        Attack = 2;
    }


    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            OnAttack(follower);
            return true;
        }
        else return false;
    }


}
