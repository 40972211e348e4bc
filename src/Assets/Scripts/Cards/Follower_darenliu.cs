/*
 * A 护卫 follower that acts at the start of each of its owner's turns. It picks one random follower
 * from GetAroundFollowers, whatever its Master, and deals it 3 damage through HurtAction.hurt in
 * an EffectAnim callback.
 */
using System;
using System.Linq;
using UnityEngine;
using DG.Tweening;
public class Follower_darenliu : Follower
{
    public Follower_darenliu() : base()
    {
        Name = "打人柳";
        种族 = 系统种族.魔绿;
        势力 = 系统势力.弥法森林;
        Life = 8;
        Attack = 4;
        职介 = 系统职介.护卫;
        GetBaseInfo();
        传闻 = "“学院守则第五：禁止对打人柳使用火球术“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "回合开始时，对周围1个随机随从造成3伤害" + 传闻;
    }
    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower);
    }
    public override void OnTurnBegin(int 回合数)
    {
        base.OnTurnBegin(回合数);
        if (Master.turn)
        {
            var around = GetAroundFollowers();
            // Random.Range with int bounds excludes the upper bound, so the index is valid. An
            // empty list gives no target and no damage.
            var aim = around.Count > 0 ? around[UnityEngine.Random.Range(0, around.Count)] : null;
            if (aim != null)
            {
                EffectAnim(Position, aim.Position, 0, 0.5f, () =>
                {
                    HurtAction.hurt(this, aim, 3);
                });
            }
        }
    }

}
