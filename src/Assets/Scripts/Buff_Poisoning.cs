/*
 * Buff that, each time its bearer's attack effect fires, deals damage to the bearer equal to
 * bufflevel, and keeps buffinfo in step with the level.
 */
using UnityEngine;

class Buff_Poisoning : Buff
{
    internal Buff_Poisoning(int level) : base(level)
    {
        buffname = "中毒";
        buffinfo = "攻击时受到" + bufflevel + "伤害";
    }

    public override void setLevel(int num)
    {
        buffinfo = "攻击时受到" + num + "伤害";
        base.setLevel(num);
    }

    public override void OnAttackEffect()
    {
        base.OnAttackEffect();
        HurtAction.hurt(buffbearer, bufflevel);
    }
}
