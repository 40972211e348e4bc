/*
 * Follower with 2 life and 1 attack. CheckCanBeMagiced and CheckCanBeAttacked both return false
 * while any surrounding follower of the same master has 种族 精灵. Each check scans GetAroundFollowers
 * and stops at the first match.
 */
using UnityEngine;
public class Follower_chongjingling : Follower
{
    public Follower_chongjingling()
    {
        Name = "虫精灵";
        种族 = 系统种族.精灵;
        势力 = 系统势力.克莱西亚;

        Life = 2;
        Attack = 1;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“荧光寄生者“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "位于己方【精灵】周围时，无法成为法术及普通攻击的目标" + 传闻;
    }

    public override bool CheckCanBeMagiced()
    {
        foreach(Follower follower in GetAroundFollowers())
        {
            if(follower.Master == Master && follower.种族 == 系统种族.精灵)
            {
                return false;
            }
        }
        // With no neighbours, or none that are allied 精灵, it can be targeted.
        return true;
    }

    public override bool CheckCanBeAttacked()
    {
        foreach (Follower follower in GetAroundFollowers())
        {
            if (follower.Master == Master && follower.种族 == 系统种族.精灵)
            {
                return false;
            }
        }
        return true;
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
