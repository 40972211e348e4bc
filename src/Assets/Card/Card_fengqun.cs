/*
 * Targeted spell whose OnUsed calls UseMagic when base.OnUsed accepts the play. It returns that
 * same result and changes no follower itself.
 */
using UnityEngine;
public class Card_fengqun : Card
    {
        public Card_fengqun()
        {
            Name = "蜂群";
            AbilityDescribe = "使目标在接下来的3回合中每回合受到2伤害";
            NeedPoint = true;
            ConsumePoints = 3;
            最大张数 = 3;
            类型 = 卡牌类型.法术;
        }

        public override bool OnUsed(Vector2Int mg)
        {
            if (base.OnUsed(mg))
            {
                UseMagic(this);
                return true;
            }
            return false;
        }
    }
