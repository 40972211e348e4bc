/*
 * Follower with 6 life and 3 attack. On death, after a 0.5 second animation, it puts a new
 * Follower_bulaienguihun at its own position for the same master.
 */
using UnityEngine;
public class Follower_bulaienkulou : Follower
{
    public Follower_bulaienkulou()
    {
        Name = "布莱恩骷髅";

        Life = 6;
        Attack = 3;
        种族 = 系统种族.亡灵;
        势力 = 系统势力.旧墓;
        职介 = 系统职介.普通;
        死亡掉落召唤点 = 1;
        GetBaseInfo();
        传闻 = "我生前也许是个皇帝……管他呢";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "</color><br>死亡后变为2/2的<color=#800080>布莱恩鬼魂</color>" + 传闻;
    }

    public override void OnDeath()
    {
        base.OnDeath();
        // The replacement is only spawned when the master is maingame.玩家; for any other master,
        // nothing is placed here.
        if (Master == maingame.玩家)
        {
            StaticEffectAnim(Position, 0.5f, delegate
            {
                maingame.PutNewFollower(new Follower_bulaienguihun(), Position, Master);
            });
        }
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower, true);
    }
}
