/*
 * Untargeted spell that gives each of the local player's 海洋 followers that accepts magic +3 Life
 * and +2 Attack and syncs each one. It then notifies every follower through UseMagic.
 */
using System.Collections.Generic;
using UnityEngine;

public class Card_bosaierzhinu : Card
{
    public Card_bosaierzhinu()
    {
        Name = "波赛尔之怒";
        类型 = Card.卡牌类型.法术;
        NeedPoint = false;
        ConsumePoints = 6;
        AbilityDescribe = "所有己方【海洋】属性随从获得+2攻击力/+3生命值";
        最大张数 = 2;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            foreach(KeyValuePair<Vector2Int,MapGrid> m in MainGame.Instance.Map)
            {
                // Ownership is compared with MainGame.Instance.玩家, so enemy 海洋 followers are
                // skipped; CheckCanBeMagiced excludes followers immune to spells.
                if (m.Value.GridFollower!=null && m.Value.GridFollower.Master == MainGame.Instance.玩家
                    && m.Value.GridFollower.种族 == Follower.系统种族.海洋 && m.Value.GridFollower.CheckCanBeMagiced())
                {
                    m.Value.GridFollower.Life += 3;
                    m.Value.GridFollower.Attack += 2;
                    MainGame.Instance.Sync(m.Key, m.Value.GridFollower);
                }
            }
            UseMagic(this);
            return true;
        }
        return false;
    }
}
