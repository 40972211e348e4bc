/*
 * Defines a 核心 follower whose hooks change other cards for its owner. A card entering the hand
 * that carries a 射手 follower costs 3 fewer ConsumePoints. Own 射手 followers entering the map gain
 * +1 Attack and +2 Life. Each own 克莱西亚 follower that dies adds a 小精灵 card to the hand and sends a
 * message to the server. The hand and death effects run only when Master equals the game's 玩家, and
 * each override calls its base version first.
 */
using System;
using UnityEngine;
using DG.Tweening;

public class Follower_Core_JingLingWang : Follower
{
    public Follower_Core_JingLingWang() : base()
    {
        Name = "精灵王拉莫比";
        Life = 36;
        Attack = 3;
        职介 = 系统职介.核心;
        每回合攻击次数 = 1;
        剩余攻击次数 = 1;
        种族 = 系统种族.精灵;
        势力 = 系统势力.克莱西亚;
        GetBaseInfo();
        传闻 = "\"古老的神祇在召唤我们。\"<br><align=right>——《精灵学》序章";
        GetStory();
        PassiveAbilityDescribe = "<size=86%>" + baseinfo + "你的【射手】召唤点需求-3（最低0），且进场时获得+1攻击力/+2生命值<br>" +
            "你的【克莱西亚】势力随从死亡后变为3攻击力/3生命值【小精灵】置入手牌<br>【唯一】<br><color=red>【核心】</color><br>" + 传闻;
        等待触发效果回合数 = 1;
    }
    public override void OnPlayerGetCard(Card card)
    {
        base.OnPlayerGetCard(card);
        if(Master==MainGame.Instance.玩家)
        {
            if (card.follower != null && card.follower.职介 == 系统职介.射手)
            {
                // The cost never drops below 0: 5 points becomes 2, while 3 or 2 go to the else
                // branch and become 0.
                if (card.ConsumePoints > 3)
                {
                    card.ConsumePoints -= 3;
                }
                else card.ConsumePoints = 0;
            }
        }
    }
    public override void OnAnotherFollowerJumpToMap(Follower aim)
    {
        base.OnAnotherFollowerJumpToMap(aim);
        if (aim.Master == Master && aim.职介 == 系统职介.射手)
        {
            // The stat change is applied inside the EffectAnim callback, and Sync(aim) is then
            // called with the new values.
            EffectAnim(Position, aim.Position, 0, 1f, () =>
            {
                aim.Life += 2;
                aim.Attack += 1;
                Sync(aim);
            });
        }
    }
    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower);
    }
    public override void OnOtherFollowerDeath(Follower deadfollower)
    {
        base.OnOtherFollowerDeath(deadfollower);
        if (deadfollower.Master == Master && Master == maingame.玩家 && deadfollower.势力 == 系统势力.克莱西亚)
        {
            EffectAnim(Position, deadfollower.Position, 0, 1f, () =>
            {
                MainGame.Instance.CreateCard("小精灵");
                maingame.SendMessageToServer("Action:EnamyGetCard:小精灵");
            });
        }
    }
}
