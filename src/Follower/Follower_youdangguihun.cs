/*
 * Sends this follower back to its owner after it dies, if the last follower that aimed at it has
 * Attack below 5. OnBeAimed overwrites killer on every call, so OnDeath reads the latest aimer,
 * not necessarily the one that dealt the final damage. Nothing is returned unless the owner is
 * maingame.玩家.
 */
using System;

//游荡鬼魂
public class Follower_youdangguihun : Follower
{
    Follower killer;
    public Follower_youdangguihun()
    {
        Name = "游荡鬼魂";
        种族 = 系统种族.亡灵;
        势力 = 系统势力.旧墓;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“生前是吟游诗人“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "被攻击力低于5的随从击杀后，如果可行，会回到所有者手牌，否则返回到所有者的牌库中" + 传闻;
        Life = 4;
        Attack = 2;
        死亡掉落召唤点 = 1;
    }
    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            return OnAttack(follower, true);
        }
        return false;
    }
    public override bool OnBeAimed(Follower f)
    {
        killer = f;
        return true;
    }
    public override void OnDeath()
    {
        base.OnDeath();
        if (killer != null)
        {
            // Example: killer Attack 4 with the hand below 玩家手牌上限 creates a new card of this name
            // in hand; with the hand at or above the limit, the name is added to 玩家牌库 instead.
            if (killer.Attack < 5 && maingame.玩家手牌.Count < maingame.玩家.玩家手牌上限 && Master == maingame.玩家)
            {
                StaticEffectAnim(Position, 0.5f, delegate {
                    maingame.CreateCard(this.Name);
                });
            }
            else if(killer.Attack < 5 && maingame.玩家手牌.Count >= maingame.玩家.玩家手牌上限 && Master == maingame.玩家)
            {
                StaticEffectAnim(Position, 0.5f, delegate {
                    maingame.玩家.玩家牌库.Add(this.Name);
                });
            }
        }
    }
}
