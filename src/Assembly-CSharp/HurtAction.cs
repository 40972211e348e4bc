/*
 * Applies damage, healing and attack changes to followers. The hurt overloads go straight to
 * hurtNum when no buffs are involved and through calBuffs otherwise. hurtNum is the only place
 * here that lowers life, fires OnHurt and OnKillFollower, and syncs through MainGame. The static
 * Map is refreshed only by the attacker overload of hurt and is read by enamyDefenderConsist.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

public class HurtAction
{
    static Dictionary<Vector2Int, MapGrid> Map = new Dictionary<Vector2Int, MapGrid>();

    /// <summary>
    /// Deals a fixed 2 damage with no attacker and no card.
    /// </summary>
    public static void noCardHurt(Follower corefollower)
    {
        HurtAction.hurtNum(corefollower, 2, null, null);
    }

    /// <summary>
    /// Does nothing unless both attacker and aim are non-null. If either side has buffs, calBuffs
    /// is used.
    /// </summary>
    public static void hurt(Follower attacker, Follower aim, int hurtnum)
    {
        Map = MainGame.Instance.Map;
        if (attacker != null && aim != null)
        {
            if (aim.buff.Count <=0 && attacker.buff.Count <= 0)
            {
                HurtAction.hurtNum(aim, hurtnum, attacker, null);
            }
            else
            {
                calBuffs(aim, attacker, hurtnum, null);
            }
        }
    }

    /// <summary>
    /// Each Buff_zhansha on the attacker executes an aim with no Buff_GodBlees whose life is at or
    /// below its level. For example, level 3 against life 2 deals 2 damage, and the check below
    /// then stops. Buff_GodBlees blocks any hit strictly below its level, so level 3 blocks 2 but
    /// not 3. Buff_kuangrezhanbei grants points equal to its level on every hit, even a blocked
    /// one.
    /// </summary>
    public static void calBuffs(Follower aim, Follower attacker, int hurtnum, Card card)
    {
        if(attacker != null)
        {
            for (int i = 0; i < attacker.buff.Count; i++)
            {
                if (attacker.buff[i].GetType() == typeof(Buff_zhansha))
                {
                    Buff_zhansha bb = (Buff_zhansha)attacker.buff[i];
                    bool G = false;
                    foreach (Buff g in aim.buff)
                    {
                        if (g.GetType() == typeof(Buff_GodBlees))
                        {
                            G = true;
                            break;
                        }
                    }
                    if (G == false)
                    {
                        if (aim.Life <= bb.bufflevel)
                        {
                            hurtNum(aim, aim.Life, attacker, card);
                        }
                    }
                }
            }
        }
        // Stops an executed aim from taking the normal hit as well.
        if (aim.Life <= 0)
        {
            return;
        }
        bool 免疫 = false;
        for (int i = 0; i < aim.buff.Count; i++)
        {
            Buff b = aim.buff[i];
            if (b.GetType() == typeof(Buff_GodBlees))
            {
                Buff_GodBlees bb = (Buff_GodBlees)b;
                if (hurtnum < bb.bufflevel)
                {
                    免疫 = true;
                }
            }
            else if (b.GetType() == typeof(Buff_kuangrezhanbei))
            {
                MainGame.Instance.PlayerGetPoints(aim.Master, b.bufflevel, aim, null);
            }
        }
        if (!免疫)
        {
            hurtNum(aim, hurtnum, attacker, card);
        }
    }

    /// <summary>
    /// Adds v directly, so a negative v lowers attack. It then syncs the follower.
    /// </summary>
    public static void addFollowerAttack(Follower aimf,int v, Follower from)
    {
        aimf.Attack += v;
        aimf.Sync();
    }

    public static void hurt(Follower aim, int hurtnum, Card resource = null)
    {
        if(aim != null)
        {
            if (aim.buff.Count == 0)
            {
                hurtNum(aim, hurtnum, null, resource);
            }
            else
            {
                calBuffs(aim, null, hurtnum, resource);
            }
        }
    }

    /// <summary>
    /// Adds num to life with no upper cap applied here, then syncs the follower's cell.
    /// </summary>
    public static void cureNum(Follower aim, int num, Follower curefollower = null, Card curecard = null)
    {
        aim.Life += num;
        MainGame.Instance.Sync(aim.Position, aim);
    }

    /// <summary>
    /// Dead followers and those with CanBeHurt false take nothing. OnKillFollower fires only when
    /// there is an attacker and life ends at or below zero.
    /// </summary>
    static void hurtNum(Follower a, int num, Follower hurtf = null, Card hurtc = null)
    {
        if (a.Life <= 0)
        {
            return;
        }
        if(!a.CanBeHurt)
        {
            return;
        }
        a.Life -= num;
        a.OnHurt(hurtf,num);
        if (a.Life <= 0 && hurtf != null)
        {
            hurtf.OnKillFollower(a);
        }
        MainGame.Instance.Sync(a.Position, a);

    }

    /// <summary>
    /// Returns true if any cell holds a 护卫 owned by enamy. The static Map stays empty until the
    /// attacker overload of hurt has run.
    /// </summary>
    static bool enamyDefenderConsist(Player enamy)
    {
        foreach (KeyValuePair<Vector2Int, MapGrid> item in Map)
        {
            if (item.Value.GridFollower != null && item.Value.GridFollower.Master == enamy && item.Value.GridFollower.职介 == Follower.系统职介.护卫)
            {
                return true;
            }
        }
        return false;
    }
}
