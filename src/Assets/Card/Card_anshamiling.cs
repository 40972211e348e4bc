/*
 * Targeted spell that works on a non-core follower: it registers a DelayAction with turns set to
 * 2, whose action deals damage equal to the target's Life unless the target then has a 神佑 buff.
 * Empty or core targets return false.
 */
using UnityEngine;

public class Card_anshamiling : Card
{
    public Card_anshamiling()
    {
        Name = "暗杀密令";
        AbilityDescribe = "指定1个非【核心】随从，若2回合后其没有【神佑】，此随从死亡";
        NeedPoint = true;
        ConsumePoints = 4;
        最大张数 = 3;
        类型 = Card.卡牌类型.法术;
    }
    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            if(maingame.Map[mg].GridFollower != null)
            {
                if(maingame.Map[mg].GridFollower.职介 != Follower.系统职介.核心)
                {
                    DelayAction da = new DelayAction();
                    da.turns = 2;
                    da.followers.Add(maingame.Map[mg].GridFollower);
                    da.action = () =>
                    {
                        //如果目标没有神佑
                        if (da.followers[0].checkBuff(da.followers[0], "神佑") == null)
                        {
                            // Life is read when the action runs, so any healing or damage after
                            // casting changes the amount.
                            HurtAction.hurt(da.followers[0], da.followers[0].Life, this);
                        }
                    };
                    maingame.addDelayAction(da);
                    return true;
                }
            }
            return false;
        }
        return false;
    }
}
