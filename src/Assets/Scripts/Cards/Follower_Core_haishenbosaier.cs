/*
 * A 核心 follower whose Attack follows its owner's 海洋 followers. It gains 1 when an own 海洋 follower
 * enters the map and loses 1 when one dies, but the death path only subtracts while Attack is
 * above 1. It also gains 1 when another follower changes to its Master, and loses 1, down to 0,
 * when one changes to any other player.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_Core_haishenbosaier : Follower
{
    public Follower_Core_haishenbosaier() : base()
    {
        Name = "海神波赛尔";
        种族 = 系统种族.海洋;
        势力 = 系统势力.亚特兰海渊;
        Life = 40;
        Attack = 4;
        职介 = 系统职介.核心;
        每回合攻击次数 = 1;
        剩余攻击次数 = 1;
        GetBaseInfo();
        传闻 = "大海可以解答你所有的疑惑，只要你愿意用生命做赌注";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "你每多控制1个<color=blue>海洋</color>属性生物，+1额外攻击力" + 传闻;
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower);
    }
    public override void OnAnotherFollowerChangeMaster(Player master)
    {
        base.OnAnotherFollowerChangeMaster(master);
        if(master == Master)
        {
            Attack += 1;
            Sync(); 
        }
        else
        {
            // Attack cannot go below 0 here: an Attack of 1 becomes 0.
            if(Attack-1 > 0)
                Attack -= 1;
            else Attack = 0;
            Sync();

        }
    }
    public override void OnAnotherFollowerJumpToMap(Follower aim)
    {
        base.OnAnotherFollowerJumpToMap(aim);
        if(aim.Master == Master && aim.种族 == 系统种族.海洋)
        {
            // The animation runs from the newcomer to this follower, and the +1 is applied in its
            // callback.
            EffectAnim(aim.Position, Position, 0, 1f, () =>
             {
                 Attack += 1;
                 Sync();
             });
        }
    }
    public override void OnOtherFollowerDeath(Follower deadfollower)
    {
        base.OnOtherFollowerDeath(deadfollower);
        if (deadfollower.Master == Master && deadfollower.种族 == 系统种族.海洋 && Attack > 1)
        {
            Attack -= 1;
            MainGame.Instance.Sync(Position, this);
        }
        
    }
}
