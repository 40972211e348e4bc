/*
 * Untargeted spell that splits 10 damage into three random parts. It deals them through
 * HurtAction.hurt to up to three different random 敌人 followers, and each follower hit is removed
 * from the candidates.
 */
using System.Collections.Generic;
using UnityEngine;

public class Card_tuanjieshengdanjiedakeliu : Card
{
    public Card_tuanjieshengdanjiedakeliu()
    {
        Name = "团结！圣诞节大客流！";
        AbilityDescribe = "对3个随机敌人造成累积10点伤害";
        NeedPoint = false;
        ConsumePoints = 6;
        最大张数 = 1;
        类型 = 卡牌类型.法术;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            // The integer upper bound is exclusive, so divide1 is 1 to 8.
            var divide1 = Random.Range(1,9);
            // divide2 is 1 to 9-divide1, which keeps divide3 at 1 or more. Example: divide1 3
            // gives divide2 in 1..6, and divide2 4 then leaves divide3 3.
            var divide2 = Random.Range(1, 10 - divide1);
            var divide3 = 10 - divide1 - divide2;
            var list =new List<Follower>();
            foreach (var v in maingame.Map)
            {
                if(v.Value.GridFollower != null && v.Value.GridFollower.Master == maingame.敌人)
                {
                    list.Add(v.Value.GridFollower);
                }
            }

            // With fewer than three enemies the later parts are never dealt, so the total can fall
            // below 10.
            for (int i = 0; i < 3; i++)
            {
                if (list.Count > 0)
                {
                    var r = Random.Range(0, list.Count);
                    if (i == 0)
                    {
                        HurtAction.hurt(list[r],divide1,this);
                        list.RemoveAt(r);
                        
                    }
                    else if(i==1)
                    {
                        HurtAction.hurt(list[r],divide2,this);
                        list.RemoveAt(r);
                    }
                    else
                    {
                        HurtAction.hurt(list[r],divide3,this);
                        list.RemoveAt(r);
                    }
                }
            }

            return true;
        }

        return false;
    }
}
