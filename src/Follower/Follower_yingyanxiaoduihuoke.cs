//鹰眼小队·霍克
public class Follower_yingyanxiaoduihuoke : Follower
{
    /// <summary>
    /// Arrows left: starts at 3, OnTriggerEffect adds one up to a cap of 3, and OnAimEffect spends
    /// one per successful attack and will not attack at 0.
    /// </summary>
    public int 剩余箭数;
    public Follower_yingyanxiaoduihuoke()
    {
        Name = "鹰眼小队·霍克";
        种族 = 系统种族.智灵;
        势力 = 系统势力.帝国宫廷;
        职介 = 系统职介.射手;
        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo + "入场时拥有3支箭，每回合每次攻击消耗1只箭，每隔1回合回复1支箭(最多3支)，没有箭时无法攻击";
        Life = 12;
        Attack = 6;
        等待触发效果回合数 = 1;
        剩余箭数 = 3;
    }
    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        // Rebuilds the description on entering the map so that it shows the current arrow count.
        PassiveAbilityDescribe = baseinfo + "入场时拥有3支箭，每回合每次攻击消耗1只箭，每隔1回合回复1支箭(最多3支)，没有箭时无法攻击<br><color=red>剩余箭数：" + 剩余箭数.ToString() + "</color>";
    }
    public override void OnTriggerEffect()
    {
        base.OnTriggerEffect();
        if (剩余箭数 < 3)
        {
            剩余箭数++;
        }
        // Resets the wait to 1 after each trigger so that the arrow regain keeps repeating.
        等待触发效果回合数 = 1;
    }
    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            // The arrow is spent only when OnAttack returns true, so a refused attack keeps its
            // arrow.
            if (剩余箭数 >= 1)
            {
                //可攻击时才减去，为0只会这里封闭了攻击
                if (OnAttack(follower, true)) 剩余箭数--;
                PassiveAbilityDescribe = baseinfo + "入场时拥有3支箭，每回合每次攻击消耗1只箭，每隔1回合回复1支箭(最多3支)，没有箭时无法攻击<br><color=red>剩余箭数：" + 剩余箭数.ToString() + "</color>";
            }
            else
            {
                maingame.显示提示("没有可用于攻击的箭");
            }
        }
        // Returns false on every path, even after a shot.
        return false;
    }
}
