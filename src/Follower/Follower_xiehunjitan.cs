/*
 * An altar that records every other follower's death and revives one of them on a countdown. Each
 * trigger, if it has nearby space and its owner is MainGame.Instance.玩家, it picks a random empty
 * cell in the 3x3 block around it and a random recorded follower. It then builds a fresh copy of
 * that follower by name, places it for its own owner and announces the entry to every other
 * follower on the map. Finally the countdown is reset to 2.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Follower_xiehunjitan :Follower
{
    /// <summary>
    /// This holds the followers that died while this altar was observing. Entries are replaced by
    /// fresh instances when revived and then removed.
    /// </summary>
    private List<Follower> deadfollowers;
    public Follower_xiehunjitan():base()
    {
        Name = "邪魂祭坛";
        种族 = 系统种族.神迹; 
        势力 = 系统势力.旧墓;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“一个丑恶的仪式“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "如果周围存在空位，每过2回合，随机在空位上复活一个对局中死去的随从并获得其控制权，没有空位时对场上随机非核心随从造成2伤害（包括己方随从）" + 传闻;
        Life = 14;Attack = 0;
        deadfollowers = new List<Follower>();
        等待触发效果回合数 = 2;
        死亡掉落召唤点=1;
    }

    public override void OnOtherFollowerDeath(Follower deadfollower)
    {
        base.OnOtherFollowerDeath(deadfollower);
        this.deadfollowers.Add(deadfollower);
    }

    public override void OnTriggerEffect()
    {
        base.OnTriggerEffect();
        // Revival needs at least one recorded death, fewer than 8 surrounding followers and the
        // local player as owner. Otherwise only the countdown is reset.
        if(deadfollowers.Count>0 && GetAroundFollowers().Count<8 && Master == MainGame.Instance.玩家)
        {
            List<Vector2Int> emptygrids =new List<Vector2Int>();
            // This scans the 3x3 block centred on this follower. Its own cell is occupied, so at
            // most 8 cells qualify, and cells missing from the Map are skipped.
            for(int x = Position.x-1 ; x <= Position.x+1 ;x++)
            {
                for(int y = Position.y-1 ; y<= Position.y+1 ;y++)
                {
                    if(MainGame.Instance.Map.ContainsKey(new Vector2Int(x,y)) && MainGame.Instance.Map[new Vector2Int(x,y)].GridFollower == null)
                    {
                        emptygrids.Add(new Vector2Int(x,y));
                    }
                }
            }
            if(emptygrids.Count == 0)//边界上周围不足8格时，可能没有空位
            {
                等待触发效果回合数 = 2;
                return;
            }
            int index = UnityEngine.Random.Range(0 , emptygrids.Count);
            int index2 = UnityEngine.Random.Range(0 ,deadfollowers.Count );

            // The record is swapped for a new instance from FollowerFactory with the same Name, so
            // the revived follower starts from its constructor stats.
            deadfollowers[index2] = FollowerFactory.GetFollower(deadfollowers[index2].Name);
            
            MainGame.Instance.PutNewFollower(deadfollowers[index2] ,emptygrids[index] ,Master);
            // The revived follower gets the normal entry handling, and every other follower
            // receives OnAnotherFollowerJumpToMap, the same as for a regular entry.
            deadfollowers[index2].JumpToMap(false);

            foreach(KeyValuePair<Vector2Int ,MapGrid> keyvalue in MainGame.Instance.Map)
            {
                if(keyvalue.Value.GridFollower != null && keyvalue.Value.GridFollower != deadfollowers[index2])
                {
                    keyvalue.Value.GridFollower.OnAnotherFollowerJumpToMap(deadfollowers[index2]);
                }
            }

            // The revived entry is dropped, so each recorded death can be revived once.
            deadfollowers.Remove(deadfollowers[index2]);
        }
        等待触发效果回合数 = 2;
    }
}
