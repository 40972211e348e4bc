/*
 * Untargeted spell: each of the local player's 海洋 followers that accepts magic hits every follower
 * in its GetAroundFollowers list that is owned by 敌人. Each hit is 3 through HurtAction.hurt, and
 * each hit follower is synced; UseMagic then notifies all followers.
 */
using System.Collections.Generic;
using UnityEngine;

public class Card_chaoxizhili : Card
{
    public Card_chaoxizhili()
    {
        Name = "潮汐之力";
        AbilityDescribe = "场上所有己方【海洋】属性随从对周围敌人造成3伤害";
        NeedPoint = false;
        ConsumePoints = 6;
        最大张数 = 1;
        类型 = Card.卡牌类型.法术;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if(base.OnUsed(mg))
        {
            foreach (KeyValuePair<Vector2Int, MapGrid> m in MainGame.Instance.Map)
            {
                if (m.Value.GridFollower !=null
                    &&m.Value.GridFollower.Master == MainGame.Instance.玩家
                    && m.Value.GridFollower.种族 == Follower.系统种族.海洋
                    && m.Value.GridFollower.CheckCanBeMagiced())
                {
                    List<Follower> followersaround = m.Value.GridFollower.GetAroundFollowers();
                    for(int i =0;i<followersaround.Count;i++)
                    {
                        // Own followers next to a source are not hit.
                        if(followersaround[i].Master == MainGame.Instance.敌人)
                        {
                            // The source is passed as the attacker, so an enemy next to two
                            // sources is hit twice, once by each.
                            HurtAction.hurt(m.Value.GridFollower, followersaround[i], 3);
                            maingame.Sync(followersaround[i].Position, followersaround[i]);
                        }
                    }
                }
            }
            UseMagic(this);
            return true;
        }
        return false;
    }
}
