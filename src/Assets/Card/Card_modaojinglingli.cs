/*
 * Targeted spell for a chosen cell that exists and holds a non-核心 follower. It sets Life to 0 on
 * each non-核心 follower that GetAroundFollowers returns, of either side.
 */
using UnityEngine;

public class Card_modaojinglingli : Card
{
    public Card_modaojinglingli()
    {
          Name = "魔导精灵力";
        AbilityDescribe = "消灭一个非核心目标周围的所有非核心随从";
        NeedPoint = true;
        ConsumePoints = 8;
        最大张数 = 1;
        类型 = 卡牌类型.法术;
  
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if(base.OnUsed(mg) && maingame.Map.ContainsKey(mg) && maingame.Map[mg].GridFollower != null && maingame.Map[mg].GridFollower.职介 != Follower.系统职介.核心)
        {
            foreach (var 随从 in maingame.Map[mg].GridFollower.GetAroundFollowers())
            {
                if (随从.职介 != Follower.系统职介.核心)
                {
                    // Life is written directly and then pushed with Sync, bypassing
                    // HurtAction.hurt.
                    随从.Life = 0;
                    随从.Sync();
                }
            }
            return true;
        }

        return false;
    }
}
