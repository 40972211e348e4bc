/*
 * Follower with 6 life and 1 attack. Besides attacking enemies, it can heal an allied follower by
 * 4 while 剩余攻击次数 is above 0, marking that ally in aimFollower. If the marked follower dies while
 * marked, its name is added to the master's 玩家牌库, provided CardFactory can resolve it. The mark is
 * cleared at the end of its master's turn.
 */
using UnityEngine;
public class Follower_changshenglianhua : Follower
{
    public Follower aimFollower;

    public Follower_changshenglianhua()
    {
        Name = "长生莲花";
        种族 = 系统种族.魔绿;
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.普通;

        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo + "每回合可以以我方一个随从为目标，增加其4生命，本回合该目标死亡时，如果可行，返回控制者牌堆底";
        
        Life = 6;
        Attack = 1;
    }

    public override void OnTurnEnd(int 回合数)
    {
        base.OnTurnEnd(回合数);
        if (Master.turn)
        {
            aimFollower = null;
        }
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        // Placement sets one remaining use, which the allied heal branch consumes.
        剩余攻击次数 = 1;
    }

    public override bool OnAimEffect(Follower follower)
    {
        if(base.OnAimEffect(follower) && follower.Master == maingame.敌人)
        {
            OnAttack(follower, true);
            return true;
        }
        // base.OnAimEffect runs again when the enemy branch fails. An allied target costs one of
        // 剩余攻击次数, so with 0 left the method returns false.
        if (base.OnAimEffect(follower) && follower.Master == Master && 剩余攻击次数 > 0)
        {
            HurtAction.cureNum(follower, 4, this);
            aimFollower = follower;
            剩余攻击次数 = 剩余攻击次数 - 1;
            return true;
        }
        return false;
    }

    public override void OnOtherFollowerDeath(Follower deadfollower)
    {
        if(aimFollower != null && deadfollower == aimFollower)
        {
            if(CardFactory.GetCardAbsolute(aimFollower.Name) != null)
            {
                Master.玩家牌库.Add(aimFollower.Name);
                string info = "";
                foreach(var card in Master.玩家牌库)
                {
                    info += card + ", ";
                }
                Debug.Log(info);
            }
        }
        base.OnOtherFollowerDeath(deadfollower);
    }

}
