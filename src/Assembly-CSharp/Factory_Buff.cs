/*
 * Creates a new Buff from its name and level, and returns null for unknown names. A positive
 * turntimes overrides keepTurns, e.g. GetBuff("冻结", 2, 5) gives a level-2 Buff_dongjie lasting 5
 * turns instead of 2.
 */
using UnityEngine;
using static Card;

public class Factory_Buff
{
    public static Buff GetBuff(string buffname, int level,int turntimes =-1)
    {
        Buff buff;
        switch (buffname)
        {
            case "狂热战备":
                buff = new Buff_kuangrezhanbei(level);
                break;
            case "神佑":
                buff = new Buff_GodBlees(level);
                break;
            case "血怒":
                // 血怒 ignores level and is always created at level 1.
                buff = new Buff_xuenu();
                break;
            case "斩杀":
                buff = new Buff_zhansha(level);
                break;
            case "压制":
                buff = new Buff_yazhi(level);
                break;
            case "中毒":
                buff = new Buff_Poisoning(level);
                break;
            case "冻结":
                buff = new Buff_dongjie(level);
                break;
            default:
                return null;
        }
        if (turntimes > 0)
        {
            buff.keepTurns = turntimes;
        }
        return buff;
    }
}
