//银铃花
public class Follower_yinlinghua : Follower
{
    public Follower_yinlinghua()
    {
        Name = "银铃花";
        种族 = 系统种族.魔绿;
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“在风中如铃铛般悦耳“";
        GetStory();                                                                     
        PassiveAbilityDescribe = baseinfo + 传闻;
        Life = 3;
        Attack = 2;

    }
    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            // OnAttack's result is discarded: once base.OnAimEffect accepts the target, true is
            // returned whether or not the attack went through.
            OnAttack(follower, true);
            return true;
        }
        return false;
    }
}
