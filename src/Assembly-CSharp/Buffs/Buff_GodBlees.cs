/*
 * Buff named 神佑 whose description embeds the level; setLevel rewrites that text before delegating
 * to the base.
 */
using UnityEngine;
using static Card;

public class Buff_GodBlees : Buff
{
    public Buff_GodBlees(int level) : base(level)
    {
        buffname = "神佑";
        buffinfo = "免疫任何低于" + bufflevel.ToString() + "的伤害";
    }

    public override void setLevel(int num)
    {
        buffinfo = "免疫任何低于" + num.ToString() + "的伤害";
        base.setLevel(num);
    }
}
