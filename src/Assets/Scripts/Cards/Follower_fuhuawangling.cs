/*
 * A 旧墓 follower that reacts when a non-旧墓 follower of another Master dies within Distance < 2,
 * which includes orthogonal and diagonal neighbours. It then sends an Action:CreateCard message
 * with the dead follower's Name to the server. It does this only when CardFactory.GetCardAbsolute
 * finds a card by that Name and its Master equals maingame.玩家.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Follower_fuhuawangling : Follower
{
    Dictionary<Vector2Int, Follower> ControllerFollower;
    public Follower_fuhuawangling() : base()
    {
        Name = "腐化亡灵";
        Life = 4;
        Attack = 3;
        种族 = 系统种族.亡灵;
        势力 = 系统势力.旧墓;
        职介 = 系统职介.普通;
        ControllerFollower = new Dictionary<Vector2Int, Follower>();
        死亡掉落召唤点 = 1;
        GetBaseInfo();
        传闻 = "“你的就是我的……我是说在你死后”";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "如果可行,周围死亡的非旧墓势力敌方随从置入你的手牌" + 传闻;
    }
    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower);
    }
    public override void OnOtherFollowerDeath(Follower deadfollower)
    {
        base.OnOtherFollowerDeath(deadfollower);
        if(deadfollower.Master != Master && deadfollower.势力!=系统势力.旧墓 &&  Vector2Int.Distance(Position, deadfollower.Position) < 2 && CardFactory.GetCardAbsolute(deadfollower.Name)!=null && Master == maingame.玩家)
        {
            maingame.SendMessageToServer("Action:CreateCard:" + deadfollower.Name);
        }
    }
}
