/*
 * Untargeted spell that adds 3 Life to every follower owned by MainGame.Instance.玩家 whose 种族 is
 * 魔绿, then calls UseMagic once.
 */
using UnityEngine;
using UnityEngine.TextCore;

public class Card_guanghezuoyong : Card
{
    public Card_guanghezuoyong()
    {
        Name = "光合作用";
        AbilityDescribe = "为场上所有己方【魔绿】种族随从+3生命值";
        NeedPoint = false;
        ConsumePoints = 4;
        类型 = 卡牌类型.法术;
        最大张数 = 3;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            foreach (var v in MainGame.Instance.Map)
            {
                if (v.Value.GridFollower != null && v.Value.GridFollower.Master == MainGame.Instance.玩家 && v.Value.GridFollower.种族 == Follower.系统种族.魔绿)
                {
                    v.Value.GridFollower.Life += 3;
                    // Each buffed follower is handed to Sync with its cell key as soon as its Life
                    // changes.
                    MainGame.Instance.Sync(v.Key, v.Value.GridFollower);
                }
            }
            UseMagic(this);

            return true;
        }

        return false;
    }
}
