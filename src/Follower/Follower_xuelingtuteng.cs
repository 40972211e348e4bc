/*
 * A totem that raises the core's attack. Each death within a distance under 2 of this follower
 * gives 核心随从 +2 Attack after a 1-second animation.
 */
using UnityEngine;

public class Follower_xuelingtuteng :Follower
{
    public Follower_xuelingtuteng():base()
    {
        Name = "血灵图腾";
        Attack = 0;
        Life = 7;
        种族 = 系统种族.神迹;
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "他们死了，但永远地活着";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "当周围有随从死亡，为你的【核心】+2攻击力"+ 传闻;
        死亡掉落召唤点=1;
    }

    public override void OnOtherFollowerDeath(Follower deadfollower)
    {
        base.OnOtherFollowerDeath(deadfollower);
        // The distance below 2 covers both orthogonal and diagonal neighbours, and there is no
        // check for distance 0 or for the dead follower's owner.
        if(Vector2Int.Distance(deadfollower.Position ,this.Position)< 2f)
        {
        	EffectAnim(Position ,核心随从.Position ,0 ,1 ,()=>{
        		核心随从.Attack +=2;
        		Sync(核心随从);
        	});
        }
    }
}
