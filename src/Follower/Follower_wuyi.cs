/*
 * A healer that acts on both sides. Targeting an enemy deals damage equal to that enemy's own
 * Attack. Targeting an ally restores 4 Life. Either use spends one attack, and core followers are
 * refused with a hint.
 */
using UnityEngine;

public class Follower_wuyi :Follower
{
    public Follower_wuyi():base()
    {
        Name = "巫医";
        Life = 6;Attack = 0;
        种族 = 系统种族.智灵; 
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "无论是敌人还是朋友，我都有良药……";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "目标为<color=red>敌人</color>：造成与其攻击力等值的伤害<br>目标为<color=green>友方</color>：回复4生命<br>不能以【核心】随从为目标" + 传闻;
        死亡掉落召唤点=1;
    }

    public override bool OnAimEffect(Follower follower)
    {
        if(base.OnAimEffect(follower))
        {
            // Core targets are rejected with a hint before any other check, whichever side they
            // are on.
            if(follower.职介== 系统职介.核心)
            {
                MainGame.Instance.显示提示("不能以【核心】随从为目标");
                return false;
            }
            if( follower != this)
            {
				if(follower.Master != Master && 剩余攻击次数 > 0)
				{
					// Damage uses the target's own Attack: an enemy with 5 Attack takes 5.
					HurtAction.hurt(follower,follower.Attack);
					AddAttackTimes(-1);
					return true;
				}
				else if(剩余攻击次数 > 0)
				{
					follower.Life += 4;
					AddAttackTimes(-1);
					Sync(follower.Position, follower);			
				}
				return true;
			}
            else
            {
                return true;
            }
        }
        else
        {
            return false;
        }
    }
}
