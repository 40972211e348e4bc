/*
 * On entering the map, after a 0.5-second effect, this follower moves every 行军蚁 entry from the
 * local player's deck into the hand by creating the card and removing one matching deck entry per
 * match.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
public class Follower_xingjunyi : Follower
{
    public Follower_xingjunyi()
    {
        Name = "行军蚁";
        种族 = 系统种族.神秘; 
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "渺小，但不可忽视<br><align=right>——《弥法森林生物学·昆虫》";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "上场时如果可行，将牌库中所有的【行军蚁】抽到手牌" + 传闻;
        Life = 3 ;
        Attack = 3;
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        StaticEffectAnim(Position,0.5f,()=>{
            // The loop walks a copy of 玩家牌库, so removing from the real deck during the loop does
            // not disturb the iteration.
            foreach(string str in new List<string>(MainGame.Instance.玩家.玩家牌库))
            {
                if(str == "行军蚁")
                {
                    MainGame.Instance.CreateCard(str, false);
                    // Remove deletes one matching string per loop pass, so three entries produce
                    // three cards.
                    MainGame.Instance.玩家.玩家牌库.Remove(str);
                }
            }
        });
    }
}
