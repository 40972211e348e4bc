/*
 * When it enters the map, this follower gives the player copies of up to three 【海洋】 followers
 * taken from the deck. JumpToMap reads maingame.玩家.玩家牌库 whoever the Master is, resolves each name
 * through CardFactory.GetCardAbsolute and keeps the cards whose follower race is 海洋. Cards are
 * created only when the StaticEffectAnim callback runs. More than three matches gives three
 * distinct picks at random, one to three matches are all created, and none does nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//陨落海魔龙
public class Follower_yunluohaimolong : Follower
{
    public Follower_yunluohaimolong()
    {
        Name = "陨落海魔龙";
        种族 = 系统种族.海洋;
        势力 = 系统势力.亚特兰海渊; ;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“千年之前大海的黑暗时代霸主“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "入场时，随机将我方构筑中3张【海洋】属性随从抽入手牌，若牌库中少于3张，将全部抽入手牌" + 传闻;
        Life = 7;
        Attack = 3;
    }
    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            return OnAttack(follower, true);
        }
        return false;
    }
    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        List<CardFollower> Seasoncards = new List<CardFollower> ();
        for (int a = 0;a<maingame.玩家.玩家牌库.Count;a++)
        {
            if (CardFactory.GetCardAbsolute(maingame.玩家.玩家牌库[a]).follower!=null&& CardFactory.GetCardAbsolute(maingame.玩家.玩家牌库[a]).follower.种族==系统种族.海洋)
            {
                Seasoncards.Add((CardFollower)CardFactory.GetCardAbsolute(maingame.玩家.玩家牌库[a]));
            }
        }
        StaticEffectAnim(Position, 0.5f, delegate
        {
            if (Seasoncards.Count > 3)
            {
                for (int a = 0; a < 3; a++)
                {
                    // Removing each pick prevents repeats; with 5 matches the ranges are 0–4, 0–3
                    // and then 0–2.
                    int index = UnityEngine.Random.Range(0, Seasoncards.Count);
                    maingame.CreateCard(Seasoncards[index].Name);
                    Seasoncards.RemoveAt(index);
                }
            }
            else
            {
                if (Seasoncards.Count > 0 && Seasoncards.Count <= 3)
                {
                    for (int a = 0; a < Seasoncards.Count; a++)
                    {
                        maingame.CreateCard(Seasoncards[a].Name);
                    }
                }
            }
        });
    }
}
