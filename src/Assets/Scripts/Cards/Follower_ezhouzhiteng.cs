/*
 * A follower that stops enemy neighbours from attacking by raising their 不可攻击层数, and records each
 * one in 被束缚随从. On entering the map it also removes every buff from the enemies it binds; enemies
 * arriving next to it later are bound without removing their buffs. On death, and on leave because
 * OnLeave calls OnDeath, it lowers the counter on each recorded follower and sends
 * Action:CanAttack for that follower's cell.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Follower_ezhouzhiteng : Follower
{
    /// <summary>
    /// Holds the followers whose 不可攻击层数 this follower raised; OnDeath reads it to undo exactly
    /// those increments.
    /// </summary>
    public List<Follower> 被束缚随从;
    public Follower_ezhouzhiteng() : base()
    {
        Name = "恶咒之藤";
        种族 = 系统种族.魔绿;
        势力 = 系统势力.旧墓;
        Life = 5;
        Attack = 4;
        职介 = 系统职介.普通;
        等待触发效果回合数 = 0;
        死亡掉落召唤点 = 1;
        被束缚随从 = new List<Follower>();
        GetBaseInfo();
        传闻 = "缠绕，翻腾，活着的死神";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "相邻的敌方随从无法攻击，移除其所有标记" + 传闻;
    }
    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower);
    }
    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        foreach (var x in maingame.Map)
        {
            // Distance <= 1 covers the four orthogonal neighbours and the follower's own cell.
            // Diagonal cells sit at about 1.41 and are excluded.
            if (x.Value.GridFollower != null && x.Value.GridFollower.Master != Master && Vector2Int.Distance(Position, x.Value.GridFollower.Position) <= 1)
            {
                EffectAnim(Position, x.Key, 0,1f, () =>
                {
                    x.Value.GridFollower.不可攻击层数++;
                    // Each local change is sent to the server with the cell coordinates.
                    maingame.SendMessageToServer("Action:NoAttack:" + x.Key.x + "," + x.Key.y);
                    被束缚随从.Add(x.Value.GridFollower);
                    if (x.Value.GridFollower.buff.Count > 0)
                    {
                        for (int i = 0; i < x.Value.GridFollower.buff.Count; i++)
                        {
                            x.Value.GridFollower.OnRemoveBuff(x.Value.GridFollower.buff[i]);
                        }
                    }
                });
                
            }
        }
    }
    public override void OnAnotherFollowerJumpToMap(Follower aim)
    {
        base.OnAnotherFollowerJumpToMap(aim);
        if (Vector2Int.Distance(Position, aim.Position) <= 1 && aim.Master != Master)
        {
            EffectAnim(Position, aim.Position, 0, 1f, () =>
            {
                Debug.Log("恶咒之藤效果");
                aim.不可攻击层数++;
                maingame.SendMessageToServer("Action:NoAttack:" + aim.Position.x + "," + aim.Position.y);
                被束缚随从.Add(aim);
            });
        }
    }
    public override void OnDeath()
    {
        base.OnDeath();
        if (被束缚随从.Count > 0)
        {
            foreach (var x in 被束缚随从)
            {
                if (x != null)
                {
                    x.不可攻击层数--;
                    maingame.SendMessageToServer("Action:CanAttack:" + x.Position.x + "," + x.Position.y);

                }
            }
        }
    }
    public override void OnLeave()
    {
        base.OnLeave();
        // Calling OnDeath after base.OnLeave means that leaving the map also releases bound
        // followers, and base.OnDeath runs on this path too.
        OnDeath();
    }
}
