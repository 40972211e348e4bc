/*
 * Sets up a 核心 follower with entry and death sounds that fills its own row with melon followers on
 * entry. Its aimed effect works two ways. Aiming at an enemy attacks it. Aiming at one of its own
 * 西瓜 followers gives that follower +1 Attack and +2 Life after an animation. Any other friendly
 * target is refused with false.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class Follower_guatanlaoban : Follower
{   
    public Follower_guatanlaoban()
    {
        Name = "瓜摊老板";
        种族 = 系统种族.智灵;
        势力 = 系统势力.蛮荒;
        Life = 26;
        Attack = 2;
        职介 = 系统职介.核心;
        // Index 0 of this list becomes the entry sound and index 1 the death sound.
        音频列表 = new List<AudioClip> ();
        音频列表.Add(AudiosFactory.Instance.GetClip(5));
        音频列表.Add(AudiosFactory.Instance.GetClip(7));
        进场音效 = 音频列表[0];
        死亡音效 = 音频列表[1];
        GetBaseInfo();
        传闻 = "““我开水果摊的，能卖给你生瓜蛋子？”“十五斤，三十块。”——《致富之路》“";
        GetStory(); 
        PassiveAbilityDescribe = baseinfo + "1.入场时在所在行召唤一行0攻击力6生命值的衍生随从【西瓜】，每个西瓜每回合为瓜摊老板+1生命"
        +"<br>2.每回合开始时，可以以一个【西瓜】为目标，对其挂载一个【吸铁石】衍生标记，每个【吸铁石】为【西瓜】+1攻击力/+2生命值"+传闻;
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        int line = Position.y;
        float time = 0.3f;
        // Scans columns -6 through 5 of its own row. Each empty cell found gets a Follower_xigua,
        // with summons staggered at 0.3, 0.6, 0.9 seconds and so on.
        for (int i = -6; i < 6; i++)
        {
            Vector2Int vector2Int = new Vector2Int(i,line);
            if(maingame.Map.ContainsKey(vector2Int))
            {
                if(maingame.Map[vector2Int].GridFollower==null)
                {
                    // Whether the cell is empty is tested when the animation is scheduled, not
                    // when the callback places the melon.
                    EffectAnim(Position,vector2Int,0,time,()=>{
                    maingame.PutNewFollower(new Follower_xigua(),vector2Int,Master);
                    });
                    time += 0.3f;
                }
            }
        }
    }

    public override bool OnAimEffect(Follower follower)
    {   
        if(base.OnAimEffect(follower))
        {   
            if(follower.Master != Master)
            {
		    	// Returns true even if OnAttack reports failure.
		    	OnAttack(follower,true);
			    return true;
            }
		    else
		    {   
                if(follower.Master==Master&&follower.Name=="西瓜")
                {   
                    EffectAnim(Position,follower.Position,0,0.5f,()=>{
                    follower.Attack++;
                    follower.Life+=2;
                    Sync(follower.Position,follower);
                    });
                    return true;
                }
                return false;
            }
        }
	    else
	    {
            return false;
        }
    }
}
