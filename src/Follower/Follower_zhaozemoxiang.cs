//沼泽魔像
public class Follower_zhaozemoxiang : Follower
{
    public Follower_zhaozemoxiang()
    {
        Name = "沼泽魔像";
        种族 = 系统种族.神迹;
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.护卫;
        GetBaseInfo();
        传闻 = "“一种诅咒，一种解脱“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "场上任意随从入场时，对其造成2伤害"+传闻;
        Life = 9;
        Attack = 0;
    }
    public override void OnAnotherFollowerJumpToMap(Follower aim)
    {
        base.OnAnotherFollowerJumpToMap(aim);
        // Fires for every entering follower, friend or foe, with no owner check; the 2 damage
        // lands when the animation callback runs.
        EffectAnim(Position, aim.Position, 0, 0.5f, delegate {
            HurtAction.hurt(this, aim, 2);});
    }
}
