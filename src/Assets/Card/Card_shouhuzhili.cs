/*
 * Spell that adds 3 Life to every 玩家 follower that accepts spells and syncs each one. It also
 * calls OnUseMagic with this card on every follower on the map, of either side.
 */
using UnityEngine;

public class Card_shouhuzhili : Card
{
    public Card_shouhuzhili()
    {
        Name = "守护之力";
        AbilityDescribe = "为你场上的所有随从+3生命值";
        ConsumePoints = 6;
        类型 = 卡牌类型.法术;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if(base.OnUsed(mg))
        {
            foreach (var 格子 in MainGame.Instance.Map)
            {
                if (格子.Value.GridFollower != null && 格子.Value.GridFollower.Master == MainGame.Instance.玩家 &&
                    格子.Value.GridFollower.CheckCanBeMagiced())
                {
                    格子.Value.GridFollower.Life += 3;
                    MainGame.Instance.Sync(格子.Key, 格子.Value.GridFollower);
                }
                if (格子.Value.GridFollower != null)
                {
                    // OnUseMagic is called per follower, not through UseMagic, and it reaches
                    // followers that were not healed as well.
                    格子.Value.GridFollower.OnUseMagic(this);
                }
            }

            return true;
        }

        return false;
    }
}
