/*
 * A maid with no attack stats that gains Buff_GodBlees(5) on entering the map. At the start of its
 * owner's turn it heals each neighbouring follower that has the same owner and the 女仆 race by 3.
 * Targeting performs an attack and always reports success once the base check passes.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_xiaotuanzinvpu:  Follower
{
    public Follower_xiaotuanzinvpu()
    {
        Name = "小团子女仆" ;
        种族 = 系统种族.女仆;
        势力 = 系统势力.员工;
        职介 = 系统职介.普通;
        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo + "【入场】时获得【神佑5】<br>在场时，相邻的我方【女仆】每回合开始时+3生命";
        Life = 3;
        Attack=0;
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        AddBuff(new Buff_GodBlees(5),true);
    }
    public override void OnTurnBegin(int 回合数)
    {
        base.OnTurnBegin(回合数);
        // The heal runs only on the owner's turn, not on the opponent's.
        if(!Master.turn)
        {
            return;
        }
        // Only GetNeiborFollowers is checked, so followers farther away are not healed.
        foreach(Follower fol in this.GetNeiborFollowers())
        {
            if(fol.Master == Master && fol.种族 == 系统种族.女仆)
            {
                HurtAction.cureNum(fol,3,this);
            }
        }
    }
    public override bool OnAimEffect(Follower follower)
    {
        if(base.OnAimEffect(follower))
        {
            OnAttack(follower);
            // Success is returned whatever OnAttack reports.
            return true;
        }
        return false;
    }
}
