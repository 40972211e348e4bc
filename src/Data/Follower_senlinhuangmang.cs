/// <summary>
/// Defines a follower with 10 life and 5 attack. It has no special effect and drops 1 summon point
/// on death. Targeting is an enemy-only attack that runs only after the base check passes.
/// </summary>
public class Follower_senlinhuangmang : Follower
{
    public Follower_senlinhuangmang()//构造函数

    {
        //获得随从名字
        this.Name = "森林荒蟒";

        //设置种族
        this.种族 = Follower.系统种族.神秘;

        //设置势力
        this.势力 = Follower.系统势力.弥法森林;

        //设置职介
        this.职介 = Follower.系统职介.普通;

        //获取基础信息
        base.GetBaseInfo();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo;

        //生命值
        this.Life = 10;

        //设置攻击力
        this.Attack = 5;

        //死亡掉落召唤点
        this.死亡掉落召唤点 = 1;
    }

    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        return base.OnAimEffect(follower) && this.OnAttack(follower, true);//攻击敌方
    }
}
