/*
 * Draws a card whenever a 精灵 enters the cells around this 0-Attack follower while Master equals
 * maingame.玩家. If the drawn card holds a follower, its ConsumePoints drop by 3, down to 0.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_datushuguan : Follower
{
    public Follower_datushuguan() : base()
    {
        Name = "大图书馆";
        种族 = 系统种族.神迹;
        势力 = 系统势力.克莱西亚;
        Life = 8;
        Attack = 0;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“这里有无边的智慧，可惜生命太短“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "周围有【精灵】入场时，你抽1张牌，此牌是随从牌时，召唤点消耗-3(最低0)"+ 传闻;
    }
    public override void OnAnotherFollowerJumpToMap(Follower aim)
    {
        base.OnAnotherFollowerJumpToMap(aim);
        // sqrMagnitude < 4 admits an offset like (1,1), whose value is 2, but not (2,0), whose
        // value is 4, so only the surrounding ring counts. The newcomer's Master is not checked.
        if((aim.Position - Position).sqrMagnitude<4 && aim.种族 == 系统种族.精灵 && Master == maingame.玩家)
        {
            StaticEffectAnim(Position, 0.3f,()=> 
            {
                Card card = maingame.CreateCard();
                if(card != null && card.follower != null)
                {
                    if(card.ConsumePoints >= 3)
                    {
                        card.ConsumePoints -= 3;
                    }
                    else card.ConsumePoints = 0;
                }
            });
        }
    }
}
