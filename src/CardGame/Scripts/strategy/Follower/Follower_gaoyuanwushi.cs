/*
 * Sets up a 护卫 follower whose aimed effect attacks only enemies. Whenever it kills a follower with
 * Attack above 3, a one-second animation runs from the victim to it and then adds 1 Attack.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_gaoyuanwushi : Follower
{   
    public Follower_gaoyuanwushi()
    {   
        Name = "高原武士";
        种族 = 系统种族.智灵;
        势力 = 系统势力.克莱西亚;
        Life = 8;
        Attack = 4;
        剩余攻击次数 = 1;
        每回合攻击次数 = 1;
        职介 = 系统职介.护卫;
        死亡掉落召唤点 = 1;
        GetBaseInfo();
        传闻 = "\"苦难即是财富\"<br><align=right>——《秘教武诀》第八";
        GetStory();
        PassiveAbilityDescribe = baseinfo+"击杀攻击力5以上的随从时获得+1攻击力<br>【护卫】"+传闻;
    }
    public override void OnKillFollower(Follower killed)
    {   
        base.OnKillFollower(killed);
        // Attack 4 qualifies and 3 does not. The buff lands in the animation callback, not at
        // once.
        if(killed.Attack>3)
        {   
            EffectAnim(killed.Position,this.Position,0,1,()=>{
                this.Attack+=1;
                this.Sync();
            });

        }
    }
    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower)&&OnAttack(follower,true);
    }

}
