//源流精灵
//狂热战备：己方核心受到伤害时产出1召唤点
class Buff_kuangrezhanbei : Buff
{
    internal Buff_kuangrezhanbei(int level) : base( level)
    {
        bufflevel = level;
        buffname = "狂热战备";
        buffinfo = "己方核心受到伤害时产出" + bufflevel.ToString() + "召唤点";
        updateBuffString();
    }
    public override void levelUp(int num)
    {
        // Shows bufflevel + num before base.levelUp runs; for example, level 1 raised by 2 shows 3
        // 召唤点.
        buffinfo = "己方核心受到伤害时产出" + (bufflevel + num).ToString() + "召唤点";
        base.levelUp(num);
    }
}
public class Follower_yuanliujingling : Follower
{
    public Follower_yuanliujingling()
    {
        Name = "源流精灵";
        种族 = 系统种族.精灵;
        势力 = 系统势力.克莱西亚;
        职介 = 系统职介.收集者;
        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo + "回合开始时产出1召唤点";
        Life = 35;
        Attack = 0;
        // Attack 0, 是否可以攻击 false and 999 不可攻击层数 together set every attack-related field against
        // attacking.
        是否可以攻击 = false;
        不可攻击层数 = 999;
    }
    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        // The level-1 buff is attached on entering the map, not in the constructor.
        AddBuff(new Buff_kuangrezhanbei(1), true);
    }
}
