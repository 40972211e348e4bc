/*
 * Buff named 血怒, fixed at level 1 with constant description text.
 */
using static Follower;

public class Buff_xuenu : Buff
{
    public Buff_xuenu() : base(1)
    {
        buffname = "血怒";
        buffinfo = "当此随从击杀其他随从时，+1攻击次数";
    }
}
