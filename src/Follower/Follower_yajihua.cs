/*
 * An archer plant allowed two attacks per turn that grows when hit up close. Each hurt from an
 * attacker within a distance under 2 adds 1 Attack.
 */
using UnityEngine;
public class Follower_yajihua : Follower
{
    public Follower_yajihua():base()
    {
        Name = "亚棘花";
        种族 = 系统种族.魔绿; 
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.射手;
        GetBaseInfo();
        传闻 = "“会从花蕊处射出尖锐的刺……“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "每回合可攻击2次<br>被周围的敌人攻击时，攻击力+1" + 传闻;
        Life = 4;Attack = 2;
        每回合攻击次数 = 2;
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower);
    }

    public override void OnHurt(Follower attacker, int hurtnum)
    {
        // The base handler receives 0 rather than hurtnum.
        base.OnHurt(attacker ,0);
        // Only distance is checked, so any adjacent attacker counts, diagonals included. The
        // attacker's owner is not checked.
        if(Vector2Int.Distance(attacker.Position ,Position) <2f)
        {
            Attack ++;
            Sync();
        }
    }
}
