/*
 * A 核心 follower that, on entering the map, places a linked Follower_dujitang on a random free
 * orthogonal neighbour, and the two keep references to each other. Its OnTriggerEffect runs when
 * the linked follower calls it after poisoning it. On about half of those calls it deals 5 damage
 * to every surrounding follower of another Master; otherwise it attacks 敌方核心.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening;

public class Follower_cuishiyuan : Follower
{
    /// <summary>
    /// This field is set when the linked follower is spawned and stays null when no free neighbour
    /// exists.
    /// </summary>
    public Follower_dujitang dujitang;
    public Follower_cuishiyuan() : base()
    {
        Name = "催逝员";
        种族 = 系统种族.神兽;
        势力 = 系统势力.帝国宫廷;
        职介 = 系统职介.核心;
        GetBaseInfo();
        传闻 = "““今天又有甚么喜事啊？”“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "入场时，在随机空邻位召唤1碗5生命值/10攻击力且无法攻击的【鸡汤】，" +
            "若3回合后【鸡汤】没有受到攻击，则【鸡汤】对自己造成【中毒10】，" +
            "并拉动【手榴弹】，【手榴弹】有1/2的概率爆炸，对周围所有敌方造成5伤害，" +
            "若没有爆炸，将自动攻击敌方核心" + 传闻;
        Life = 10;
        Attack = 1;
        等待触发效果回合数 = -1;
    }
    public override void OnTriggerEffect()
    {
        base.OnTriggerEffect();
        // Random.value lies in [0, 1], so this branch is taken on about half of the calls.
        if(UnityEngine.Random.value <= 0.5f)
        {
            Debug.Log("炸死你们！");
            foreach (Follower x in GetAroundFollowers())
            {
                if (x.Master != Master)
                {
                    EffectAnim(Position, x.Position, 0, 0.5f, () =>
                    {
                        HurtAction.hurt(this, x, 5);
                    });
                }
            }
        }
        else
        {
            Debug.Log("给我玩阴滴是吧！直接来吧！");
            OnAttack(敌方核心);
        }
    }
    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        List<Vector2Int> vector2Ints = new List<Vector2Int>();
        for (int x = -1; x <= 1; x++)
        {
            for (int y = -1; y <= 1; y++)
            {
                // Keeps only the offsets where x or y is 0. These are the four orthogonal
                // neighbours plus the cell itself, so diagonal cells are never candidates.
                if(x == 0 || y == 0)
                {
                    if(MapFollowers.ContainsKey(Position + new Vector2Int(x, y)) && MapFollowers[Position + new Vector2Int(x, y)].GridFollower == null)
                    {
                        vector2Ints.Add(Position + new Vector2Int(x, y));
                    }
                }
            }
        }
        // With no free cell, nothing is spawned and dujitang stays null.
        if (vector2Ints.Count == 0)
        {
            return;
        }
        Follower_dujitang follower_Dujitang = new Follower_dujitang();
        dujitang = follower_Dujitang;
        follower_Dujitang.cuishiyuan = this;
        maingame.PutNewFollower(follower_Dujitang, vector2Ints[UnityEngine.Random.Range(0, vector2Ints.Count)], Master);
    }
    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            OnAttack(follower);
            return true;
        }
        else return false;
    }


}
