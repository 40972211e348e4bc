/*
 * Sets up a follower that gains 2 Attack for each orthogonally adjacent friendly follower of the
 * same type, and loses it when that neighbour dies. JumpToMap and OnAnotherFollowerJumpToMap
 * record each neighbour that granted the bonus in attackadds. OnOtherFollowerDeath subtracts only
 * for recorded followers, and OnUpdate drops null entries.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
public class Follower_huilang : Follower
{   
    List<Follower> attackadds;
    public Follower_huilang()
    {   
        Name = "灰狼";
        Life = 3;
        Attack = 3;
        种族 = 系统种族.神秘;
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.普通;
    GetBaseInfo();
        传闻 = "“它们每一只都不足为惧，除非你遇到了一群”<br><align=right>——《弥法森林生物学·肉食者》";
        GetStory(); 
        PassiveAbilityDescribe = baseinfo + "邻位每存在一只我方灰狼，获得+2攻击力"+传闻;
        attackadds = new List<Follower>();
    }
    
    public override void OnOtherFollowerDeath(Follower deadfollower)
    {   
        base.OnOtherFollowerDeath(deadfollower);
        if(attackadds.Contains(deadfollower)){
            Attack-=2;
            attackadds.Remove(deadfollower);
            Sync();
        }
    }
    public override void JumpToMap(bool isEnamy =false)
    {   
        base.JumpToMap(isEnamy);
        foreach (var item in GetAroundFollowers())
        {
            // A Vector2Int.Distance of 1 covers only the four side neighbours, since a diagonal is
            // about 1.41. Two wolves beside it on entry give Attack 3 + 4 = 7.
            if(Vector2Int.Distance(Position,item.Position)<=1&&item.Position!=Position &&item.GetType()==GetType()&& item.Master == Master )
            {
                Attack+=2;
                attackadds.Add(item);
            }
        }
        Sync();
    }
    public override void OnAnotherFollowerJumpToMap(Follower aim)
    {   
        base.OnAnotherFollowerJumpToMap(aim);
        // A matching wolf arriving beside this one adds 2 Attack and is recorded so its death
        // takes the 2 back.
        if(Vector2Int.Distance(Position,aim.Position)<=1&&aim.GetType()==GetType()&& aim.Master == Master )
        {
            Attack+=2;
            attackadds.Add(aim);
            Sync();
        }
        
    }
    public override bool OnAimEffect(Follower follower)
    {
	  return base.OnAimEffect(follower)&&OnAttack(follower,true);
    }

    public override void OnUpdate()
    {
        for (int i = 0; i < attackadds.Count; i++)
        {
            if(attackadds[i]==null)
            {
                attackadds.RemoveAt(i);
            }
        }
    }
}
