/// <summary>
/// A guard that explodes on death. After the base death handling, each surrounding follower with a
/// different owner takes 3 damage from this follower once its own 0.3-second animation ends.
/// Targeting performs an attack and returns true once the base check passes.
/// </summary>
public class Follower_yanjingling :Follower
{
    public Follower_yanjingling():base()
    {
        Name = "岩精灵";
        种族 = 系统种族.精灵; 
        势力 = 系统势力.克莱西亚;
        职介 = 系统职介.护卫;
        GetBaseInfo();
        传闻 = "“坚如磐石“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "死亡时对周围敌方随从造成3伤害" + 传闻;
        Life = 8 ;
        Attack = 3;
    }

    public override void OnDeath()
    {
        base.OnDeath();
        foreach(Follower aim in GetAroundFollowers())
        {
            // Same-owner neighbours are spared.
            if(aim.Master != Master)
            {
                EffectAnim(Position ,aim.Position ,0 ,0.3f ,()=>{
                    HurtAction.hurt(this,aim,3);
                });
            }
        }
    }

    public override bool OnAimEffect(Follower follower)
    {
        if(base.OnAimEffect(follower))
        {
            OnAttack(follower);
            return true;
        }
        return false;
    }
}
