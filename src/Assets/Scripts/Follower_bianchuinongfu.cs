/*
 * Collector with 35 life that never attacks: 是否可以攻击 is false, it has 0 attacks per turn, and
 * 不可攻击层数 is 999. It gains a level-1 Buff_kuangrezhanbei on placement, and GetPoint grants points
 * only when its master is maingame.玩家 and it is that master's turn.
 */
using UnityEngine;
public class Follower_bianchuinongfu : Follower
{
    public Follower_bianchuinongfu()
    {
        Name = "边陲农夫";
        种族 = 系统种族.智灵;
        势力 = 系统势力.帝国宫廷;

        Life = 35;
        Attack = 0;
        职介 = 系统职介.收集者;
        是否可以攻击 = false;
        每回合攻击次数 = 0;
        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo + "回合开始时产出1召唤点，位于地图边界时产出2召唤点";
        不可攻击层数 = 999;
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        AddBuff(new Buff_kuangrezhanbei(1));
    }

    public override void GetPoint()
    {
        if (Master == maingame.玩家 && Master.turn)
        {
            // Coordinates 0 and 4 on either axis count as the border. For example, (0,2) yields 2
            // points and (2,2) yields 1.
            if (Position.x == 0 || Position.x == 4 || Position.y == 0 || Position.y == 4)
            {
                maingame.PlayerGetPoints(Master, 2, this);
            }
            else
            {
                maingame.PlayerGetPoints(Master, 1, this);
            }
        }
    }
}
