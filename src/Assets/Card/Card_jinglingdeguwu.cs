/*
 * Untargeted spell that gives every 精灵 follower on the map, whichever side owns it, one extra
 * attack through AddAttackTimes.
 */
using UnityEngine;

public class Card_jinglingdeguwu : Card
{
    public Card_jinglingdeguwu()
    {
        Name = "精灵的鼓舞";
        AbilityDescribe = "本回合为所有【精灵】+1攻击次数";
        NeedPoint = false;
        ConsumePoints = 8;
        最大张数 = 2;
        类型 = 卡牌类型.法术;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            foreach (var v in maingame.Map)
            {
                if (v.Value.GridFollower != null && v.Value.GridFollower.种族 == Follower.系统种族.精灵)
                {
                    // AddAttackTimes runs inside the callback given to StaticEffectAnim. C# makes
                    // the foreach variable v fresh on each pass, so every callback reads its own
                    // cell.
                    v.Value.GridFollower.StaticEffectAnim(v.Key,0.3f,()=>v.Value.GridFollower.AddAttackTimes(1));
                }
            }

            return true;
        }

        return false;
    }
}
