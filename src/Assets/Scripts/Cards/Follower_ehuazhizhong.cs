/*
 * A 1-Life, 0-Attack follower. Its OnTriggerEffect swaps in a Follower_jvehua at the same cell,
 * updating the Map entry, the MapGO component and the server through an Action:ChangeFollower
 * message. An attacker of another Master that hurts it has its Life set to 1.
 */
using System;
using UnityEngine;
using DG.Tweening;

public class Follower_ehuazhizhong : Follower
{
    public Follower_ehuazhizhong() : base()
    {
        Name = "厄花之种";
        种族 = 系统种族.魔绿;
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.普通;
        Life = 1;
        Attack = 0;
        等待触发效果回合数 = 2;
        剩余攻击次数 = 1;
        每回合攻击次数 = 1;
        死亡掉落召唤点 = 0;
        GetBaseInfo();
        传闻 = "\"别打它\"<br><align=right>——《弥法森林求生宝典》第一章";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "使攻击它的随从生命值变为1<br>3回合后长成为2/8的【巨厄花】" + 传闻;
    }
    public override void OnTriggerEffect()
    {
        base.OnTriggerEffect();
        Follower 巨厄花 = new Follower_jvehua();
        巨厄花.Master = Master;
        巨厄花.Position = Position;
        // Both the Map entry and the MapGO component point to the new follower, so the two stay in
        // step.
        maingame.Map[Position].GridFollower = 巨厄花;
        maingame.MapGO[Position].GetComponent<FollowerinObj>().follower = 巨厄花;
        Sync(巨厄花);
        maingame.SendMessageToServer("Action:ChangeFollower:" + Position.x + "," + Position.y + ":巨厄花");
    }

    public override void OnHurt(Follower attacker, int hurtnum)
    {
        // The base handler receives 0 instead of hurtnum.
        base.OnHurt(attacker, 0);
        if (attacker != null && attacker.Master != Master)
        {
            EffectAnim(Position, attacker.Position, 0, 1, () =>
            {
                attacker.Life = 1;
                Sync(attacker.Position, attacker);
            });

        }
    }
}
