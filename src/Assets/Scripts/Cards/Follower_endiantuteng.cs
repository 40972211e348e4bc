/*
 * A 0-Attack, 14-Life follower that draws one extra card through maingame.CreateCard at the start
 * of each turn in which its Master has the turn and equals maingame.玩家.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_endiantuteng : Follower
{
    public Follower_endiantuteng() : base()
    {
        Name = "恩典图腾";
        种族 = 系统种族.神迹;
        势力 = 系统势力.帝国宫廷;
        Life = 14;
        Attack = 0;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“皇帝的恩典“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "每回合开始时，额外抽一张牌" + 传闻;
    }
    public override void OnTurnBegin(int 回合数)
    {
        base.OnTurnBegin(回合数);
        if (Master.turn && Master == maingame.玩家)
        {
            StaticEffectAnim(Position, 0.5f, () =>
            {
                maingame.CreateCard();
            });
        }
    }
}
