/*
 * A core follower that can attack its own side and drains life. Attacks use onlyenamy false. A
 * successful attack heals it by half its Attack. When the local player owns it, each death within
 * a distance under 2 heals it by 3.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_xueyibojue:Follower
{
    public Follower_xueyibojue():base()
    {
        Name = "血翼伯爵";
        Life = 30;
        Attack = 2;
        势力 = 系统势力.旧墓;
        种族 = 系统种族.神秘; 
        职介 = 系统职介.核心;
        GetBaseInfo();
        传闻 = "“血与酒没有区别，就像生与死”——《吸血鬼日记》";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "每当周围死亡一个随从，+3生命值<br>攻击随从时回复一半攻击力的生命值<br>可以攻击己方随从" + 传闻;
    }

    public override bool OnAimEffect(Follower follower)
    {
        if(base.OnAimEffect(follower))
        {
            // Without attacks left, the target is refused with a hint before OnAttack is reached.
            if(剩余攻击次数>0)
            {
				return OnAttack(follower ,false);
			}
			else
			{
				maingame.显示提示("此随从本回合已无法攻击");
				return false;
			}
        }
        return false;
    }

    public override bool OnAttack(Follower aim, bool onlyenamy = false)
    {
        // The target's OnBeAimed must accept this follower before the base attack runs.
        if(aim.OnBeAimed(this) && base.OnAttack(aim, onlyenamy)){
            EffectAnim(aim.Position ,Position,0 ,1 ,()=>{
                // Integer division is used here: an Attack of 5 heals 2, and an Attack of 1 heals
                // 0.
                HurtAction.cureNum(this ,Attack/2);
            });
            return true;
        }
        return false;
    }

    public override void OnOtherFollowerDeath(Follower deadfollower)
    {
        base.OnOtherFollowerDeath(deadfollower);
        // The death heal requires both adjacency (diagonals included) and the local player as
        // owner.
        if(Vector2Int.Distance(deadfollower.Position , Position)<2 && Master == MainGame.Instance.玩家)
        {
            StaticEffectAnim(Position ,0.5f ,()=>{
                HurtAction.cureNum(this , 3);
            });
        }
    }
}
