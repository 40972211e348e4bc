/*
 * Sets up a follower that grows from nearby deaths. When another follower dies on an orthogonally
 * adjacent cell, an animation runs from the dead follower to it and then grants +1 Attack and +2
 * Life.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_heixuewuya : Follower
{   
    public Follower_heixuewuya()
    {   
        Name = "黑血乌鸦";
        Life = 8;
        Attack = 1;
        种族 = 系统种族.神秘;
        势力 = 系统势力.旧墓;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“它们吃尸体，腐肉……还有灵魂”<br><align=right>——《旧墓生物学·鸟类篇》";
        GetStory(); 
        PassiveAbilityDescribe = baseinfo +"相邻每死亡一个随从，获得+1/+2"+传闻;
        死亡掉落召唤点 = 1;
    }
    public override bool OnAimEffect(Follower follower)
    {
	  return base.OnAimEffect(follower)&&OnAttack(follower,true);
    }
    public override void OnOtherFollowerDeath(Follower deadfollower)
    {
        base.OnOtherFollowerDeath(deadfollower);
        // A squared distance of 1 means one step in x or y. Diagonals give 2 and are ignored.
        if((Position - deadfollower.Position).sqrMagnitude<=1)
        {
            EffectAnim(deadfollower.Position,Position,0,1,()=>{
                
                Attack++;
                Life+=2;
                Sync();
            });
            
        }
    }
}
