/*
 * A drake that punishes drawing. Every card the player gets makes this follower deal 1 damage to
 * 核心随从. Every follower on the map is then told through OnOtherFollowerHurted that the core was
 * hurt by this follower.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
public class Follower_xuebanhuiyilong : Follower
{
    public Follower_xuebanhuiyilong():base()
    {
        Name = "血斑灰翼龙";
        种族 = 系统种族.神秘; 
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“它嫉妒你的收获“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "你每抽1张牌，受到1伤害" + 传闻;
        Life = 15 ;
        Attack = 3;
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower);
    }

    public override void OnPlayerGetCard(Card card)
    {
        base.OnPlayerGetCard(card);
        StaticEffectAnim(Position ,0.5f,()=>{
            // The damage, sync and notifications all run inside the 0.5-second animation callback,
            // after the card has already been added.
            HurtAction.hurt(this ,核心随从 ,1);
            Sync();
            foreach(KeyValuePair<Vector2Int ,MapGrid> key in maingame.Map)
            {
                if(key.Value.GridFollower!=null)
                {
                    // The loop notifies every occupied grid, including this follower itself.
                    key.Value.GridFollower.OnOtherFollowerHurted(核心随从, this);
                }
            }
        });
        
    }
}
