/*
 * Targeted spell that checks the chosen cell holds a non-核心 follower whose 势力 is 克莱西亚, then sets
 * its DeathEvent to a callback.
 */
using DG.Tweening;
using UnityEngine;

public class Card_xingzhili : Card
{
    public Card_xingzhili()
    {
        Name = "星之力";
        AbilityDescribe = "指定1个非核心【克莱西亚】随从，其死亡后将回到控制者手牌，但消耗召唤点+3";
        NeedPoint = true;
        ConsumePoints = 3;
        最大张数 = 3;
        类型 = 卡牌类型.法术;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if(base.OnUsed(mg))
        {
            if (maingame.Map.ContainsKey(mg) && maingame.Map[mg].GridFollower!=null && maingame.Map[mg].GridFollower.职介 != Follower.系统职介.核心 && maingame.Map[mg].GridFollower.势力 == Follower.系统势力.克莱西亚)
            {
                Follower 随从 = maingame.Map[mg].GridFollower;
                // Plain assignment replaces any DeathEvent already set. 随从 is captured so the
                // callback logs that follower's Name.
                maingame.Map[mg].GridFollower.DeathEvent = () =>
                {
                    Debug.Log(随从.Name);
                };
                return true;
            }
            return false;
        }

        return false;
    }
}
