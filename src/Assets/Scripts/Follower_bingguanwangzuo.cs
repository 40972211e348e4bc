/*
 * Follower with 9 life and 0 attack. If 核心随从 is among its neighbours when it is placed, it summons
 * a Follower_zhanlanbinglong for its master in each orthogonally adjacent empty cell.
 */
using UnityEngine;

public class Follower_bingguanwangzuo : Follower
{
    public Follower_bingguanwangzuo()
    {
        Name = "冰冠王座";
        种族 = 系统种族.神迹;
        势力 = 系统势力.北境王国;
        职介 = 系统职介.普通;
        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo + "【入场】与我方【核心】相邻时，在其他空邻位召唤【湛蓝冰龙】";

        Life = 9;
        Attack = 0;
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        bool extra = false;
        foreach(Follower follower in GetNeiborFollowers())
        {
            if(follower == 核心随从)
            {
                extra = true;
                break;
            }
        }
        // The loops cover the 3x3 block around it, and i == 0 || j == 0 keeps only the four
        // orthogonal cells plus the centre. A cell is filled only if it is a key in MapFollowers
        // and its GridFollower is null, so cells off the map are skipped.
        if (extra)
        {
            for (int i = -1; i <= 1; i++)
            {
                for (int j = -1; j <= 1; j++)
                {
                    Vector2Int newPosition = new Vector2Int(Position.x + i, Position.y + j);
                    if (i == 0 || j == 0)
                    {
                        if (MapFollowers.ContainsKey(newPosition) && MapFollowers[newPosition].GridFollower == null)
                        {
                            maingame.PutNewFollower(new Follower_zhanlanbinglong(), newPosition, Master);
                        }
                    }
                }
            }
        }
    }
}
