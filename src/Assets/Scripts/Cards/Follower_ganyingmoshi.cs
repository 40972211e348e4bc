/*
 * A 0-Attack follower that reacts to the death of any other follower of its Master. It draws a
 * card through maingame.CreateCard. Each surrounding own follower still above 0 Life gets 3
 * healing through HurtAction.cureNum and +1 Attack.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_ganyingmoshi : Follower
{
    public Follower_ganyingmoshi() : base()
    {
        Name = "感应魔石";
        种族 = 系统种族.神迹;
        势力 = 系统势力.弥法森林;
        Life = 10;
        Attack = 0;
        职介 = 系统职介.普通;
        死亡掉落召唤点 = 1;
        GetBaseInfo();
        传闻 = "“感受……魔力……“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "玩家每阵亡1个随从，抽一张牌，为周围己方随从+1攻击力/+3生命值" + 传闻;
    }
    public override void OnOtherFollowerDeath(Follower deadfollower)
    {
        base.OnOtherFollowerDeath(deadfollower);
        if (deadfollower.Master == Master)
        {
            StaticEffectAnim(Position, 0.5f, () =>
            {
                maingame.CreateCard();
            });
            foreach (var x in GetAroundFollowers())
            {
                // The Life > 0 check is made before the animation, while the heal and the Attack
                // gain run in the callback.
                if (x.Master == Master && x.Life > 0)
                {
                    EffectAnim(Position, x.Position, 0, 0.5f,() =>
                    {
                        HurtAction.cureNum(x, 3, this);
                        x.Attack += 1;
                        Sync(x);
                    });
                }
            }
        }
    }
}
