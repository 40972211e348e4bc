/*
 * Sets up a follower that earns summon points for its master. At the start of the master's turn,
 * each friendly follower around it sends it an animation, and each animation gives the master 1
 * point through maingame.PlayerGetPoints. Three friendly neighbours yield 3 points.
 */
using UnityEngine;
using DG.Tweening;
public class Follower_jvmozhe : Follower
{
    public Follower_jvmozhe()
    {
        Name = "聚魔者";
        种族 = 系统种族.神秘;
        势力 = 系统势力.旧墓;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "给我一点魔力，我可以撬动世界";
        GetStory(); 
        PassiveAbilityDescribe = baseinfo + "周围每有1个你的随从，每回合给你1召唤点"+传闻;
        Attack =2;
        Life =8;
        等待触发效果回合数 = 1;
        剩余攻击次数 = 1;
        每回合攻击次数 = 1;
        死亡掉落召唤点 = 1;
    }
    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower)&&OnAttack(follower,true);
    }
    public override void OnTurnBegin(int 回合数)
    {
        // On the opponent's turn it returns before calling base.OnTurnBegin as well.
        if(!Master.turn)
        {
            return;
        }
        base.OnTurnBegin(回合数);
        foreach (var item in GetAroundFollowers())
        {
            if(item.Master==Master)
            {
                EffectAnim(item.Position,this.Position,0,1,()=>{
                    maingame.PlayerGetPoints(Master,1,this);
                });
            }
        }
    }
}
