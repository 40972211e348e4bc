//御前近卫
public class Follower_yvqianjinwei : Follower
{
    public Follower_yvqianjinwei()
    {
        Name = "御前近卫";
        种族 = 系统种族.智灵;
        势力 = 系统势力.帝国宫廷;
        职介 = 系统职介.护卫;
        GetBaseInfo();
        传闻 = "“宛如肃穆的青铜“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "你的核心随从受到伤害时，若伤害来源于随从，对此随从造成3伤害，本回合失去1攻击次数"+传闻;
        Life = 5;
        Attack = 3;
    }
    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            return OnAttack(follower, true);
        }
        return false;
    }
    public override void OnOtherFollowerHurted(Follower hurtedfollower, Follower attacker)
    {
        base.OnOtherFollowerHurted(hurtedfollower, attacker);
        // Retaliation needs a same-owner 核心 hurt by a non-null attacker, and this follower must
        // still have an attack left, which it pays for the counterattack.
        if (hurtedfollower.Master == this.Master && hurtedfollower.职介==系统职介.核心 && attacker!=null && this.剩余攻击次数>0)
        {
            EffectAnim(Position, attacker.Position, 0, 0.5f, delegate {
                // The 3 damage and the attack decrement both happen when the callback runs, after
                // the check above has passed.
                HurtAction.hurt(this,attacker, 3);
                --剩余攻击次数;
            });
        }
    }
}
