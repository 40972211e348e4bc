/*
 * Sets up a follower that, on entry, places weaker copies of itself in each empty orthogonal
 * neighbour cell. Each copy vanishes after its first successful attack. The iscopy flag drives
 * both halves: it stops copies from spawning copies, and it tells OnAimEffect to set the copy's
 * Life to 0.
 */
using UnityEngine;
using DG.Tweening;
public class Follower_haijingling : Follower
{   
    /// <summary>
    /// True only for the 1/3 copies made in JumpToMap. It is set before the copy is placed, so the
    /// copy's own JumpToMap already sees it and returns early.
    /// </summary>
    public bool iscopy;
    public Follower_haijingling()
    {   
        Name = "海精灵";
        种族 = 系统种族.精灵;
        势力 = 系统势力.克莱西亚;
        Life = 5;
        Attack = 3;
        职介 = 系统职介.普通;
        iscopy = false;
    GetBaseInfo();
        传闻 = "“哪一个是真正的我？“";
        GetStory(); 
        PassiveAbilityDescribe = baseinfo+"入场时在邻位召唤自己的1攻击力/3生命值的复制，复制体在攻击一次任意目标后消失"+传闻;
    }
    public  override void JumpToMap(bool isEnamy =false)
    {
        base.JumpToMap(isEnamy);
        if(iscopy)
        {   
            Debug.Log("是复制体");
            return;
        }
        else
        {   
            Vector2Int aim =new Vector2Int(0,0);
            for (int i = -1; i <= 1; i++)
            {
                for (int j = -1; j <= 1; j++)
                {
                    aim = new Vector2Int(Position.x+i,Position.y+j);
                    // Keeps the four cells that share a row or column with this one, skipping the
                    // centre and the diagonals.
                    if((i==0&&j!=0)||(i!=0&&j==0))
                    {
                        if(MapFollowers.ContainsKey(aim)&&MapFollowers[aim].GridFollower==null)
                        {
                            Follower_haijingling hjl = new Follower_haijingling();
                            hjl.Life = 3;
                            hjl.Attack = 1;
                            hjl.iscopy = true;
                            maingame.PutNewFollower(hjl,aim,Master);
                        }
                    }
                }
            }
        }
    }
    public override bool OnAimEffect(Follower follower)
    {
        if(base.OnAimEffect(follower))
        {   
            // A failed attack leaves a copy alive and returns false.
            if(!OnAttack(follower,true)) return false;
            if(iscopy)
            {
                StaticEffectAnim(Position,0.3f,()=>{
                this.Life =0;
                this.Sync();
                });
            }
            return true;
        }
        return false;
    }
}
