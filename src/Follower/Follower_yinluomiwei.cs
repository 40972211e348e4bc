//隐罗密卫
public class Follower_yinluomiwei : Follower
{
    public Follower_yinluomiwei()
    {
        Name = "隐罗密卫";
        Life = 8;
        Attack = 4;
        职介 = 系统职介.刺客;
        种族 = 系统种族.智灵;
        势力 = 系统势力.帝国宫廷;
        GetBaseInfo();
        传闻 = "很简单，他们闭上眼，我睁开眼，他们睁开眼，我再让他们闭上眼……";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "【刺客】只能攻击相邻敌人且只能被相邻敌人攻击"+传闻;
        死亡掉落召唤点 = 1;
    }
    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            // Passes on OnAttack's own result, so a target that base.OnAimEffect accepts but
            // OnAttack refuses yields false.
            return OnAttack(follower, true);
        }
        return false;
    }
}
