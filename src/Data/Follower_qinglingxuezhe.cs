/*
 * Defines a scholar follower with 5 life and 2 attack that buffs same-master 帝国宫廷 followers with
 * +1 attack and +2 life. It does this both for those already on the map at entry and for those
 * that enter later. Every buffed follower is recorded in a private list. Death, leaving the map,
 * or a change to a master other than the local player walks that list to undo the bonus and then
 * sets the list to null, so a later undo finds nothing. Each change happens inside an animation
 * callback.
 */
using System.Collections.Generic;
using UnityEngine;

public class Follower_qinglingxuezhe : Follower
{
    /// <summary>
    /// The followers that received the bonus. It is set to null after the bonus has been removed.
    /// </summary>
    private List<Follower> followers;
    public Follower_qinglingxuezhe()//构造函数

    {
        //获得随从名字
        this.Name = "青岭学者";

        //设置种族
        this.种族 = Follower.系统种族.智灵;

        //设置势力
        this.势力 = Follower.系统势力.帝国宫廷;

        //设置职介
        this.职介 = Follower.系统职介.普通;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        传闻 = "“山岳有自己的智慧“";

        //获取传闻
        base.GetStory();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + "在场时，己方其他【帝国宫廷】随从+1攻击力/+2生命值，死亡/离场/投敌后效果消失" + 传闻;

        //生命值
        this.Life = 5;

        //攻击力
        this.Attack = 2;

        //随从名录
        followers = new List<Follower>();
    }

    /// <summary>
    /// The scan runs before base.JumpToMap, unlike most followers, so the board is read as it was
    /// before this entry was handled.
    /// </summary>
    public override void JumpToMap(bool isEnamy = false)
    {
        //增加
        Follower follower = null;
        foreach (KeyValuePair<Vector2Int, MapGrid> item in this.MapFollowers)
        {
            if (item.Value.GridFollower!=null)
            {
                follower = item.Value.GridFollower;
                if (follower.Master==this.Master&&follower.势力==系统势力.帝国宫廷)
                {
                    // A fresh local per iteration, so each callback buffs and records its own
                    // follower.
                    Follower target = follower;
                    EffectAnim(Position, target.Position, 0, 0.3f,
                        new AnimationManager.animDone(delegate ()
                        {
                            target.Attack++;
                            target.Life += 2;
                            // The null-conditional Add skips recording once the list has been
                            // cleared to null.
                            followers?.Add(target);
                            // Syncs using the cell key the follower was found under.
                            Sync(item.Key, target);
                        }));
                }
            }
        }

        base.JumpToMap(isEnamy);
    }

    /// <summary>
    /// Later arrivals get the same +1/+2 and are added to the list once their animation ends.
    /// </summary>
    public override void OnAnotherFollowerJumpToMap(Follower aim)
    {
        base.OnAnotherFollowerJumpToMap(aim);
        if (aim.Master==this.Master&&aim.势力==系统势力.帝国宫廷)
        {
            EffectAnim(Position, aim.Position, 0, 0.3f,
                        new AnimationManager.animDone(delegate ()
                        {
                            aim.Attack++;
                            aim.Life += 2;
                            followers?.Add(aim);
                            Sync(aim.Position, aim);
                        }));
        }
    }

    /// <summary>
    /// Queues the undo for every recorded follower before the base death handling runs.
    /// </summary>
    public override void OnDeath()
    {
        // The ?? fallback turns an already cleared list into an empty loop, so a second undo does
        // nothing.
        foreach (Follower f in this.followers ?? new List<Follower>())
        {
            if (f != null)
            {
                EffectAnim(f.Position, Position, 0, 0.3f,
                        new AnimationManager.animDone(delegate ()
                        {
                            // Attack drops by 1 only while above 0, and life drops by 2 only while
                            // above 2. A 3/5 follower becomes 2/3. A 0/2 follower stays 0/2, and
                            // one at 3 life ends at 1.
                            if (f.Attack > 0)
                            {
                                f.Attack--;
                            }
                            if (f.Life > 2)
                            {
                                f.Life -= 2;
                            }
                            Sync(f.Position,f);
                        }));
            }
        }
        // Cleared right after the undo is queued, so later removal paths and callbacks find
        // nothing to undo or record.
        this.followers = null;

        base.OnDeath();
    }

    public override void OnChangeMaster(Player master)
    {
        base.OnChangeMaster(master);
        // The undo runs only when the new master is not maingame.玩家. Moving to the local player
        // leaves the bonuses and the list in place.
        if (master!=this.maingame.玩家)
        {
            foreach (Follower f in this.followers ?? new List<Follower>())
            {
                if (f != null)
                {
                    EffectAnim(f.Position, Position, 0, 0.3f,
                            new AnimationManager.animDone(delegate ()
                            {
                                if (f.Attack > 0)
                                {
                                    f.Attack--;
                                }
                                if (f.Life > 2)
                                {
                                    f.Life -= 2;
                                }
                                Sync(f.Position, f);
                            }));
                }
            }
            this.followers = null;

        }
    }

    /// <summary>
    /// Unlike OnDeath, the base handler runs first, and only then is the undo queued.
    /// </summary>
    public override void OnLeave()
    {
        base.OnLeave();
        foreach (Follower f in this.followers ?? new List<Follower>())
        {
            if (f != null)
            {
                EffectAnim(f.Position, Position, 0, 0.3f,
                        new AnimationManager.animDone(delegate ()
                        {
                            if (f.Attack > 0)
                            {
                                f.Attack--;
                            }
                            if (f.Life > 2)
                            {
                                f.Life -= 2;
                            }
                            Sync(f.Position, f);
                        }));
            }
        }
        this.followers = null;
    }

    public override bool OnAimEffect(Follower follower)
    {
        //普通靶向
        if (base.OnAimEffect(follower))
        {
            //攻击敌方
            this.OnAttack(follower, true);
            // true reflects only the base check; the result of OnAttack is ignored.
            return true;
        }
        return false;
    }
}
