/*
 * Targeted spell that grants a follower 神佑 4, 斩杀 6 and 血怒, sets its Life to 1 and syncs it. It
 * then queues a MainGame action that takes those grants back.
 */
using UnityEngine;
using static Card;

public class Card_baozhong : Card
{
    public Card_baozhong() 
    { 
        Name = "爆种";
        AbilityDescribe = "将一个目标的生命值变为1，使其在本回合获得【神佑4】【斩杀6】【血怒】";
        NeedPoint = true;
        ConsumePoints = 10;
        最大张数 =  2;
        类型 = Card.卡牌类型.法术;
    }
    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            if (maingame.Map[mg].GridFollower != null)
            {
                Follower aim = maingame.Map[mg].GridFollower;
                aim.AddBuff(new Buff_GodBlees(4), true);
                aim.AddBuff(new Buff_zhansha(6), true);
                aim.AddBuff(new Buff_xuenu(), true);
                aim.Life = 1;
                maingame.Sync(mg, aim);
                maingame.Actions.Add(new MainGame.action(() => {
                    // Walks the buffs from the end, so if OnRemoveBuff drops entries, the indices
                    // still to visit stay valid.
                    for(int i = aim.buff.Count - 1; i >= 0; i--)
                    {
                        if (aim.buff[i].GetType() == typeof(Buff_GodBlees))
                        {
                            // A 神佑 above 4 is lowered with levelDown(4), e.g. level 7 gets
                            // levelDown(4) and stays; one at level 4 or less is removed outright.
                            if(aim.buff[i].bufflevel > 4)
                            {
                                aim.buff[i].levelDown(4);
                            }
                            else
                            {
                                aim.OnRemoveBuff(aim.buff[i], true);
                            }
                        }
                        else if (aim.buff[i].GetType() == typeof(Buff_zhansha))
                        {
                            // Same rule for 斩杀 with 6: level 9 gets levelDown(6), and level 6 or
                            // below is removed.
                            if(aim.buff[i].bufflevel > 6)
                            {
                                aim.buff[i].levelDown(6);
                            }
                            else
                            {
                                aim.OnRemoveBuff(aim.buff[i], true);
                            }
                        }
                        else if (aim.buff[i].GetType() == typeof(Buff_xuenu))
                        {
                            // Every 血怒 is removed, including one the follower had before this
                            // card.
                            aim.OnRemoveBuff(aim.buff[i], true);
                        }
                    }
                }));

                return true;
            }
            return false;
        }
        return false;
    }
}
