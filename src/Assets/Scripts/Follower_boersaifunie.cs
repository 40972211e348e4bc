/*
 * Collector-type follower with 18 life. At turn begin on its master's turn, it counts every
 * follower in MapFollowers that has its master and 种族 女仆, itself included, and grants that many
 * points.
 */
using System.Collections.Generic;
using UnityEngine;
public class Follower_boersaifunie : CollectorMinion
{
    public Follower_boersaifunie()
    {
        Name = "珀耳塞福涅";
        种族 = 系统种族.女仆;
        势力 = 系统势力.管理层;
        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo + "回合开始时，场上有X位己方【女仆】，+X召唤点";

        Life = 18;
        Attack = 0;
    }

    public override void OnTurnBegin(int 回合数)
    {
        base.OnTurnBegin(回合数);
        if (!Master.turn) return;
        int reward = 0;
        foreach (KeyValuePair<Vector2Int, MapGrid> keyValuePair in MapFollowers)
        {
            if(keyValuePair.Value.GridFollower != null && keyValuePair.Value.GridFollower.Master == Master && keyValuePair.Value.GridFollower.种族 == 系统种族.女仆)
            {
                reward++;
            }
        }
        // With no matching followers, reward is 0 and PlayerGetPoints is still called.
        maingame.PlayerGetPoints(Master, reward, this);
    }
}
