/*
 * A 收集者 follower that cannot attack, since 是否可以攻击 is false and 不可攻击层数 is 999. It supports 魔绿
 * followers of any Master around it: those present when it enters and those that enter later each
 * get Buff_kuangrezhanbei(1). On each of its owner's turns, every surrounding 魔绿 is healed 2
 * through HurtAction.cureNum.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_feiwolindi : Follower
{
    public Follower_feiwolindi() : base()
    {
        Name = "肥沃林地";
        种族 = 系统种族.神迹;
        势力 = 系统势力.弥法森林;
        Life = 35;
        Attack = 0;
        职介 = 系统职介.收集者;
        是否可以攻击 = false;
        GetBaseInfo();
        传闻 = "“踏足此处需要侍奉神明……“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "每回合+2召唤点<br>周围的【魔绿】每回合+2生命(无论敌友)，并获得【狂热战备1】" + 传闻;
        不可攻击层数 = 999;
    }
    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        foreach (var x in GetAroundFollowers())
        {
            if (x.种族 == 系统种族.魔绿)
            {
                EffectAnim(Position, x.Position, 0, 0.5f, () =>
                {
                    // The buff is added in the EffectAnim callback, one buff per follower.
                    x.AddBuff(new Buff_kuangrezhanbei(1));
                });
            }
        }
    }
    public override void OnAnotherFollowerJumpToMap(Follower aim)
    {
        base.OnAnotherFollowerJumpToMap(aim);
        // sqrMagnitude < 4 keeps the eight surrounding cells: (1,1) gives 2 and counts, while
        // (2,0) gives 4 and is left out.
        if ((aim.Position - Position).sqrMagnitude < 4 && aim.种族==系统种族.魔绿)
        {
            EffectAnim(Position, aim.Position, 0, 0.5f, () =>
            {
                aim.AddBuff(new Buff_kuangrezhanbei(1));
            });
        }
    }
    public override void OnTurnBegin(int 回合数)
    {
        base.OnTurnBegin(回合数);
        if (!Master.turn)
        {
            return;
        }
        foreach (var item in GetAroundFollowers())
        {
            if (item.种族 == 系统种族.魔绿 && Master.turn)
            {
                HurtAction.cureNum(item, 2, this);
            }
        }
    }
}
