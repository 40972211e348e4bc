//湛蓝冰龙
public class Follower_zhanlanbinglong : Follower
{
    public Follower_zhanlanbinglong()
    {
        Name = "湛蓝冰龙";
        种族 = 系统种族.冰龙;
        势力 = 系统势力.北境王国;
        职介 = 系统职介.护卫;
        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo + "【入场】时周围敌人获得【冻结1】";
        Life = 5;
        Attack = 1;
    }
    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        // Only the followers that GetAroundFollowers returns at entry time are affected; own
        // followers are skipped, and each enemy gets a new level-1 冻结 buff.
        foreach (Follower follower in GetAroundFollowers())
        {
            if (follower.Master != Master)
            {
                follower.AddBuff(new Buff_dongjie(1), true);
            }
        }
    }
    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            // Returns true once the base check passes, whatever OnAttack returns.
            OnAttack(follower, true);
            return true;
        }
        return false;
    }
}
