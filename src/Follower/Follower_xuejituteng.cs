/*
 * A totem that feeds the core from nearby deaths. When another follower dies within a Euclidean
 * distance under 2, it animates toward 核心随从 and then gives it +1 Attack and +3 Life.
 */
using UnityEngine;
public class Follower_xuejituteng : Follower
{
	public Follower_xuejituteng():base()
	{
		Name = "血祭图腾";种族 = 系统种族.神迹;势力 = 系统势力.弥法森林;职介 = 系统职介.普通;
		GetBaseInfo();
		传闻 = "“血是诅咒，亦为灵药“";
		GetStory();
		PassiveAbilityDescribe = baseinfo + "周围任意随从阵亡，为我方【核心】+3生命，+1攻击" + 传闻;
		Life = 14;
		Attack= 0;
	}

    public override void OnOtherFollowerDeath(Follower deadfollower)
    {
        base.OnOtherFollowerDeath(deadfollower);
        float distance = Vector2Int.Distance(deadfollower.Position ,this.Position);
        // Orthogonal neighbours (distance 1) and diagonal neighbours (about 1.41) count. A
        // distance of 2 or more does not, and distance 0 is excluded.
        if(distance <2f && distance >0 )
        {
			EffectAnim(Position ,核心随从.Position ,0,1,()=>{
				核心随从.Attack +=1;
				核心随从.Life +=3;
				Sync(核心随从.Position , 核心随从);
			});
        }
    }
}
