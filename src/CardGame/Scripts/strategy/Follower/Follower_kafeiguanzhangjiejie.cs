/*
 * Sets up a 核心 follower that gets turn-long boosts when friendly 女仆 followers enter.
 * OnAnotherFollowerJumpToMap adds 2 Attack for a maid landing nearby and one extra attack
 * otherwise, recording both in counters. OnTurnEnd takes the recorded boosts back. OnTurnBegin
 * clears the counters on the master's turn.
 */
using UnityEngine;
using DG.Tweening;
public class Follower_kafeiguanzhangjiejie : Follower
{   
    /// <summary>
    /// Attack and attack-count bonuses granted since the last reset.
    /// </summary>
    public int addattacknum;
    public int addattacktimes;
    public Follower_kafeiguanzhangjiejie()
    {
        Name = "咖啡馆长·杰杰";
        种族 = 系统种族.马戏团星人;
        势力 = 系统势力.管理层;
        职介 = 系统职介.核心;
        GetBaseInfo();
        传闻 = "“华灯下的优美调酒师，女生宿舍门边的幽灵“";
        GetStory(); 
        PassiveAbilityDescribe = baseinfo + "我方【女仆】入场时，若位于杰杰周围，杰杰【本回合】+2攻击力，位于其他位置时，杰杰【本回合】+1攻击次数"+传闻;
        Life = 40;
        Attack = 1;
        addattacknum = 0;
        addattacktimes = 0;
    }
    public override void OnTurnBegin(int 回合数)
    {
        base.OnTurnBegin(回合数);
        if(!Master.turn)
        {
            return;
        }
        addattacknum = 0;
        addattacktimes = 0;
    }
    public override void OnTurnEnd(int 回合数)
    {   
        base.OnTurnEnd(回合数);
        // The removal is capped at the current value. With 3 Attack and a recorded 4, only 3 is
        // removed, leaving 0 rather than -1.
        if(Attack-addattacknum>=0)
        {
            HurtAction.addFollowerAttack(this,-addattacknum,this);
        }
        else
        {
            HurtAction.addFollowerAttack(this,-Attack,this);
        }
        if(剩余攻击次数- addattacktimes>=0)
        {
            AddAttackTimes(-addattacktimes);
        }
        else
        {
            AddAttackTimes(-剩余攻击次数);        
        }
        addattacknum = 0;
        addattacktimes = 0;
    }
    public override bool OnAimEffect(Follower follower)
    {
        if(base.OnAimEffect(follower))
        {   
            OnAttack(follower,true);
            return true;
        }
        return false;
    }
    public override void OnAnotherFollowerJumpToMap(Follower aim)
    {   
        base.OnAnotherFollowerJumpToMap(aim);
        if(aim.种族!=系统种族.女仆||aim.Master!=Master)
        {
            return;
        }
        // A distance below 2 covers all eight surrounding cells, since a diagonal is about 1.41.
        if(Vector2Int.Distance(aim.Position,Position)<2)
        {   
            addattacknum+=2;
            HurtAction.addFollowerAttack(this,2,this);
        }
        else
        {   
            addattacktimes++;
            AddAttackTimes(1);
        }
    }

}
