/*
 * Sets up a 0-Attack structure that sweeps a single target cell around its eight neighbours.
 * JumpToMap points aim at the cell with y+1. Each OnTriggerEffect deals 3 damage to an enemy in
 * aim and then steps on. If the cell is empty or friendly, it just steps on. NextAim performs each
 * step around the ring.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_jvdafengche : Follower
{   
    /// <summary>
    /// The neighbouring grid currently targeted; it stays null until JumpToMap runs.
    /// </summary>
    private MapGrid aim;
    public Follower_jvdafengche()
    {
        Name = "巨大风车";
        种族 = 系统种族.神迹;
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“它就那样伫立在那里，似乎有着数不清的故事。“";
        GetStory(); 
        PassiveAbilityDescribe = baseinfo +"从上邻位开始，向逆时针方向遍历周围的目标，回合开始时对目标造成3伤害，之后转动至下一个目标<br>巨大风车无法放在地图边界"+传闻;
        Life = 14; 
        Attack=0;
        等待触发效果回合数 = 1;
    }
    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        // Neighbour lookups here and in NextAim index maingame.Map directly, so all eight
        // surrounding cells must exist in it.
        aim = maingame.Map[Position+new Vector2Int(0,1)];
    }
    private void NextAim()
    {
        // Order from offset (0,1): (-1,1), (-1,0), (-1,-1), (0,-1), (1,-1), (1,0), (1,1), then
        // back to (0,1).
        if(aim.GridPos == Position+new Vector2Int(0,1))
        {
            aim = maingame.Map[Position+new Vector2Int(-1,1)];
        }
        else if(aim.GridPos == Position+new Vector2Int(-1,1))
        {
            aim = maingame.Map[Position+new Vector2Int(-1,0)];
        }
        else if (aim.GridPos == Position+new Vector2Int(-1,0))
        {
            aim = maingame.Map[Position+new Vector2Int(-1,-1)];
        }
        else if(aim.GridPos == Position+new Vector2Int(-1,-1))
        {
            aim = maingame.Map[Position+new Vector2Int(0,-1)];
        }
        else if(aim.GridPos == Position+new Vector2Int(0,-1))
        {
            aim = maingame.Map[Position+new Vector2Int(1,-1)];
        }
        else if(aim.GridPos == Position+new Vector2Int(1,-1))
        {
            aim = maingame.Map[Position+new Vector2Int(1,0)];
        }
        else if (aim.GridPos == Position+new Vector2Int(1,0))
        {
            aim = maingame.Map[Position+new Vector2Int(1,1)];
        }
        else if(aim.GridPos == Position+new Vector2Int(1,1))
        {
            aim = maingame.Map[Position+new Vector2Int(0,1)];
        }
    }

    public override void OnTriggerEffect()
    {   
        base.OnTriggerEffect();
        if(aim.GridFollower!=null&&aim.GridFollower.Master!=Master)
        {   
            EffectAnim(Position,aim.GridPos,0,0.5f,()=>{
            HurtAction.hurt(this,aim.GridFollower,3);
            Sync(aim.GridPos,aim.GridFollower);
            // When a hit lands, the step happens in the callback after the damage. On the else
            // path it happens at once.
            NextAim();
            });
            等待触发效果回合数 =1;
        }
        else
        {
            NextAim();
        }
    }
}
