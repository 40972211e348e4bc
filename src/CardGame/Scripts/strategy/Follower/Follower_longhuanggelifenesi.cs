/*
 * Sets up a 核心 follower that freezes its targets and draws Attack from frozen neighbours. Its
 * OnAttack override adds 【冻结2】 after a successful attack on a target with no 冻结 buff. OnTurnBegin
 * adds 1 Attack per surrounding follower carrying 冻结. OnTurnEnd removes that amount, clamped at 0.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_longhuanggelifenesi : Follower
{   
    /// <summary>
    /// Attack added at the start of this turn; cleared at the master's turn end.
    /// </summary>
    public int addAttack;
    public Follower_longhuanggelifenesi()
    {
        Name = "龙皇格里芬厄斯";
        种族 = 系统种族.冰龙;
        势力 = 系统势力.北境王国;
        职介 = 系统职介.核心;
        GetBaseInfo();
        传闻 = "“万物将葬于永恒的冰川之中，最终筑成我新的王座。——森然冰川之上·格里芬厄斯“";
        GetStory(); 
        PassiveAbilityDescribe = baseinfo + "使没有【冻结X】的攻击目标获得【冻结2】<br>回合开始时周围每存在1个具有【冻结X】的随从，+1攻击，回合结束时失去"+传闻;
        Life = 40;
        Attack = 3;
        addAttack = 0;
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
    public override void OnTurnBegin(int 回合数)
    {
        base.OnTurnBegin(回合数);
        if(!Master.turn)
        {
            return;
        }
        foreach (var item in GetAroundFollowers())
        {
            if(item.checkBuff("冻结")!=null)
            {
                addAttack++;
            }
        }
        Attack+=addAttack;
    }
    public override void OnTurnEnd(int 回合数)
    {   
        if(!Master.turn)
        {
            return;
            
        }
        base.OnTurnEnd(回合数);
        // Attack 3 plus 2 frozen neighbours gives 5, and turn end subtracts 2 to return to 3.
        if(Attack-addAttack>=0)
        {
        Attack-=addAttack;
        }
        else
        {
            Attack = 0;
        }
        addAttack = 0;
    }
    public override bool OnAttack(Follower aim, bool onlyenamy)
    {
        // The onlyenamy argument is ignored, and true is always passed to the base.
        if(base.OnAttack(aim,true))
        {
            if(aim.checkBuff("冻结")==null)
            {
                aim.AddBuff(new Buff_dongjie(2),true);
            }
            return true;
        }
        return false;
    }
}
