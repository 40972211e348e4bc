/*
 * A 0-Attack follower that gives Buff_yazhi(6) to each 精灵, of any Master, in the surrounding
 * cells. This happens both when it enters and when a 精灵 enters later, and each one is kept in
 * followers. When it leaves or dies, it looks up each recorded follower's 压制 buff and removes it
 * through OnRemoveBuff.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Follower_fukongjinglingcheng : Follower
{
    /// <summary>
    /// Filled as buffs are granted; this list drives the removal on leave and on death.
    /// </summary>
    List<Follower> followers;
    public Follower_fukongjinglingcheng() : base()
    {
        followers = new List<Follower>();
        Name = "浮空精灵城";
        种族 = 系统种族.神迹;
        势力 = 系统势力.克莱西亚;
        Life = 14;
        Attack = 0;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“永恒的荣耀之地，不朽的精灵丰碑“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "在场时，周围的【精灵】具有【压制6】" + 传闻;
    }
    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        foreach (var x in GetAroundFollowers())
        {
            if (x.种族 == 系统种族.精灵)
            {
                EffectAnim(Position, x.Position, 0, 0.5f, () =>
                {
                    x.AddBuff(new Buff_yazhi(6));
                });
                // The follower is recorded at once, while the buff itself is only added in the
                // animation callback.
                followers.Add(x);
            }
        }
    }
    public override void OnLeave()
    {
        base.OnLeave();
        foreach (var item in followers)
        {
            Buff buff = item.checkBuff("压制");
            if (item != null && buff != null)
            {
                item.OnRemoveBuff(buff);
            }
        }
    }
    public override void OnDeath()
    {
        base.OnDeath();
        foreach (var item in followers)
        {
            // This path uses the checkBuff overload that also takes the follower, unlike OnLeave.
            Buff buff = item.checkBuff(item,"压制");
            if (item != null && buff != null)
            {
                item.OnRemoveBuff(buff);
            }
        }
    }
    public override void OnAnotherFollowerJumpToMap(Follower aim)
    {
        base.OnAnotherFollowerJumpToMap(aim);
        if ((aim.Position - Position).sqrMagnitude < 4 && aim.种族 == 系统种族.精灵)
        {
            EffectAnim(Position, aim.Position, 0, 0.3f, () =>
            {
                aim.AddBuff(new Buff_yazhi(6));
            });
            followers.Add(aim);
        }
    }
}
