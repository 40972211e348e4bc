/// <summary>
/// Buff that only sets its name and description text; the level goes straight to the base Buff.
/// </summary>
internal class Buff_busi : Buff
{
    public Buff_busi(int level) : base(level)
    {
        //buff名称
        buffname = "不死";

        //buff说明
        buffinfo = "此随从生命值为0时回满生命";
    }
}
