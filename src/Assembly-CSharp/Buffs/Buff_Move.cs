/*
 * Buff named 移动 whose description text embeds bufflevel; nothing else is overridden.
 */
using UnityEngine;
using static Follower;

public class Buff_Move : Buff
{
    public Buff_Move(int level) : base(level)
    {
        buffname = "移动";
        buffinfo = "每回合可以向相邻位置移动" + bufflevel.ToString() + "次";
    }
}
