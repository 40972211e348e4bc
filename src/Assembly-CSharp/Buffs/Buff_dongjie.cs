/*
 * Buff named 冻结 whose keepTurns equals its level; setLevel resets the duration and the description
 * to the new number together.
 */
using UnityEngine;
using static Card;

public class Buff_dongjie : Buff
{
    public Buff_dongjie(int level) : base(level)
    {
        buffname = "冻结";
        buffinfo = bufflevel.ToString() + "回合内无法攻击和移动";
        keepTurns = level;
    }

    public override void setLevel(int num)
    {
        buffinfo = num.ToString() + "回合内无法攻击和移动";
        keepTurns = num;
        base.setLevel(num);
    }
}
