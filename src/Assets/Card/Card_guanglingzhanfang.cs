/*
 * Zero-cost untargeted spell that adds to 玩家的资源数 one per 神秘 follower the player has in three
 * places. These are hand cards whose follower is 神秘, 玩家-owned 神秘 followers on the map, and deck
 * names that resolve to a 神秘 follower.
 */
using UnityEngine;
using UnityEngine.TextCore;

public class Card_guanglingzhanfang : Card
{
    public Card_guanglingzhanfang()
    {
        Name = "光灵绽放";
        AbilityDescribe = "你的牌库、手牌、场上共有多少【神秘】种族随从，获得多少召唤点";
        NeedPoint = false;
        ConsumePoints = 0;
        类型 = 卡牌类型.法术;
        最大张数 = 2;
    }
    
    public override bool OnUsed(Vector2Int mg)
    {
        var count = 0;
        if (base.OnUsed(mg))
        {
            foreach (var 卡牌 in MainGame.Instance.玩家手牌)
            {
                if (卡牌.follower != null && 卡牌.follower.种族 == Follower.系统种族.神秘)
                {
                    count++;
                }
            }

            foreach (var v in MainGame.Instance.Map)
            {
                if (v.Value.GridFollower != null && v.Value.GridFollower.Master == MainGame.Instance.玩家 && v.Value.GridFollower.种族 == Follower.系统种族.神秘)
                {
                    count++;
                }
            }

            foreach (var 牌库卡牌 in MainGame.Instance.玩家.玩家牌库)
            {
                // Deck entries are names, so each one is resolved through FollowerFactory, and
                // names that give null are skipped.
                if (FollowerFactory.GetFollower(牌库卡牌) != null && FollowerFactory.GetFollower(牌库卡牌).种族 == Follower.系统种族.神秘)
                {
                    count++;
                }
            }

            // Example: 2 in hand, 1 on the board and 3 in the deck give count 6, added straight to
            // 玩家的资源数.
            MainGame.Instance.玩家.玩家的资源数 += count;
            UseMagic(this);
            return true;
        }

        return false;
    }
}
