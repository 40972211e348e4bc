/*
 * Buff named 斩杀 whose description embeds the level; setLevel rewrites the text before the base
 * call.
 */
using static Card;

public class Buff_zhansha : Buff
{
    public Buff_zhansha(int level) : base(level)
    {
        buffname = "斩杀";
        buffinfo = "直接击杀生命值低于" + bufflevel.ToString() + "的随从";
    }

    public override void setLevel(int num)
    {
        buffinfo = "直接击杀生命值低于" + num.ToString() + "的随从";
        base.setLevel(num);
    }
}
