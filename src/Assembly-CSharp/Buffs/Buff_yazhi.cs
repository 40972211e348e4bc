/*
 * Buff named 压制 whose description embeds the level; setLevel rewrites the text before the base
 * call.
 */
using static Card;

public class Buff_yazhi : Buff
{
    public Buff_yazhi(int level) : base(level)
    {
        buffname = "压制";
        buffinfo = "生命值低于" + level.ToString() + "的随从无法攻击此随从";
    }

    public override void setLevel(int num)
    {
        buffinfo = "生命值低于" + num.ToString() + "的随从无法攻击此随从";
        base.setLevel(num);
    }
}
