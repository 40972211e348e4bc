/*
 * Follower with 8 life and 4 attack that echoes its side's core. Whenever a follower of the same
 * master whose 职介 is 核心 attacks, it calls the OnAttack declared here on the same target with its
 * Attack and onlyenamy false. That path only sends an Action:Attack message. With onlyenamy true,
 * the method also requires the target to be the enemy's and this follower to be free to attack,
 * logs the hit, mirrors the log line to the server, and syncs its own cell.
 */
using UnityEngine;
using System.Collections.Generic;

public class Follower_binghaikuilei : Follower
{
    public List<Follower> 被影响的随从;
    public Follower_binghaikuilei()
    {
        Name = "冰海傀儡";
        种族 = 系统种族.海洋;
        势力 = 系统势力.亚特兰海渊;
        Life = 8;
        Attack = 4;
        职介 = 系统职介.普通;
        死亡掉落召唤点 = 4;

        GetBaseInfo();
        传闻 = "当你游荡在霍尔夫冰海时，它们如冰川般默默守望";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "当我方【核心】攻击随从时，自动攻击相同的随从" + 传闻;
    }

    public override void OnAnotherFollowerAttack(Follower attacker, Follower aim)
    {
        base.OnAnotherFollowerAttack(attacker, aim);
        if(attacker.Master == Master && attacker.职介 == 系统职介.核心)
        {
            OnAttack(aim, Attack, false);
        }
    }

    public void OnAttack(Follower aim, int hurtnum, bool onlyenamy)
    {
        if (onlyenamy)
        {
            if (aim.Master == this.maingame.敌人 && this.不可攻击层数 == 0 && this.是否可以攻击)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // The message format is Action:Attack:x,y:tx,ty:damage. For example, attacking
                // from (1,2) onto (3,2) for 4 sends Action:Attack:1,2:3,2:4.
                sb.Append("Action:Attack:").Append(Position.x).Append(",").Append(Position.y).Append(":").Append(aim.Position.x).Append(",").Append(aim.Position.y).Append(":").Append(hurtnum);
                this.maingame.SendMessageToServer(sb.ToString());
                if (Master == maingame.玩家 && aim != this)
                {
                    // Each appended log line grows 战斗记录's height by 40. The copy sent to the
                    // server swaps the red and blue colour tags.
                    this.maingame.战斗记录.text += "<br><color=blue>" + Name + Position.ToString()
                        + "</color>攻击<color=red>" + aim.Name + aim.Position.ToString() + "</color>(" + hurtnum.ToString() + "伤害)";
                    this.maingame.战斗记录.GetComponent<RectTransform>().sizeDelta += new Vector2(0, 40);
                    string info = "BattleInfo:<br><color=red>" + Name + Position.ToString()
                        + "</color>攻击<color=blue>" + aim.Name + aim.Position.ToString() + "</color>(" + hurtnum.ToString() + "伤害)";
                    this.maingame.SendMessageToServer(info);
                }
                this.maingame.Sync(this.Position, this);
                return;
            }
        }
        else
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("Action:Attack:").Append(Position.x).Append(",").Append(Position.y).Append(":").Append(aim.Position.x).Append(",").Append(aim.Position.y).Append(":").Append(hurtnum);
            this.maingame.SendMessageToServer(sb.ToString());
        }
    }

}
