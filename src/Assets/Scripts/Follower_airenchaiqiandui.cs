/*
 * Follower with 6 life and 2 attack that gains a level-5 Buff_zhansha right after the base
 * JumpToMap places it.
 */
using UnityEngine;
public class Follower_airenchaiqiandui : Follower
{
    public Follower_airenchaiqiandui()
    {
        Name = "矮人拆迁队";
        种族 = 系统种族.神秘;
        势力 = 系统势力.克莱西亚;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“咣！咣！锤子抡起来！房子倒下去！”";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "入场时获得【斩杀5】" + 传闻;

        Life = 6;
        Attack = 2;
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        AddBuff(new Buff_zhansha(5));
    }

    public override bool OnAimEffect(Follower follower)
    {
        // The && short-circuits, so OnAttack is only called when the base aim check passes, and
        // its result is what gets returned.
        return base.OnAimEffect(follower) && OnAttack(follower, true);
    }
}
