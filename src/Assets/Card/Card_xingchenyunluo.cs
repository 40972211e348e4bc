/*
 * Untargeted spell with flashEffect true. It deals 2 damage through HurtAction.hurt to every
 * non-核心 follower of either side that accepts spells, then calls UseMagic once.
 */
using UnityEngine;

public class Card_xingchenyunluo : Card
{
    public Card_xingchenyunluo () 
    {
        Name = "星辰陨落";
        AbilityDescribe = "对场上除【核心】外所有随从造成2伤害";
        NeedPoint = false;
        ConsumePoints = 4;
        类型 = 卡牌类型.法术;
        flashEffect = true;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if(base.OnUsed(mg))
        {
            foreach (var v in MainGame.Instance.Map)
            {
                // Followers that refuse spells are skipped and do not fail the play.
                if (v.Value.GridFollower != null && v.Value.GridFollower.职介 != Follower.系统职介.核心 && v.Value.GridFollower.CheckCanBeMagiced())
                {
                    HurtAction.hurt(v.Value.GridFollower,2,this);
                }
            }
            UseMagic(this);

            return true;
        }

        return false;
    }
}
