/*
 * Follower with 3 life and 0 attack that can never be chosen as a normal attack target. On death
 * it gives +2 attack to each surrounding follower of the same master. It then creates a card
 * picked at random by CardFactory from the master's 玩家牌库, using the type filter string.
 */
using UnityEngine;
public class Follower_aonengguoshi : Follower
{
    public Follower_aonengguoshi()
    {
        Name = "奥能果实";
        种族 = 系统种族.魔绿;
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.普通;
        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo + "不会成为普通攻击的目标<br>阵亡时为周围我方随从+2攻击，随机从构筑中获得1张【法术】";

        Life = 3;
        Attack = 0;
    }

    public override void OnDeath()
    {
        // The attack bonus and the card creation both run before base.OnDeath is called.
        foreach (Follower follower in GetAroundFollowers())
        {
            if (follower.Master == Master)
            {
                HurtAction.addFollowerAttack(follower, 2, this);
            }
        }
        maingame.CreateCardFromBuild(CardFactory.GetRandomCardFromBuild("类型:魔法,", Master.玩家牌库));
        base.OnDeath();
    }

    public override bool CheckCanBeAttacked()
    {
        // Returning false unconditionally means its position and neighbours never matter for
        // attack targeting.
        return false;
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
