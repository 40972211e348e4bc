/*
 * Sets up a 0-Attack structure that heals each 精灵 follower on the map by 2 at the start of its
 * master's turn. Each heal runs after its own short animation.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_jinglingjitan : Follower
{
    public Follower_jinglingjitan()
    {
        Name = "精灵祭坛";
        种族 = 系统种族.神迹;
        势力 = 系统势力.克莱西亚;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“古神在庇佑着我们“";
        GetStory(); 
        PassiveAbilityDescribe = baseinfo +"场上所有【精灵】随从回合开始时+2生命"+传闻;
        Life = 14; 
        Attack=0;
    }
    public override void OnTurnBegin(int 回合数)
    {
        base.OnTurnBegin(回合数);
        if(Master.turn)
        {
            foreach (var item in MapFollowers)
            {
                // No owner check is made, so enemy 精灵 followers are healed as well.
                if(item.Value.GridFollower!=null&&item.Value.GridFollower.种族==系统种族.精灵)
                {
                    EffectAnim(Position,item.Key,0,0.3f,()=>{
                        HurtAction.cureNum(item.Value.GridFollower,2,this);
                    });
                }
            }
        }
    }
}
