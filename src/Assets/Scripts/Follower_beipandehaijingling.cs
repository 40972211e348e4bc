/*
 * Follower with 8 life and 3 attack that cannot be aimed by its player: OnAimEffect runs the base
 * check but always returns false. At turn begin, while its master's turn flag is set, it picks a
 * random other follower from the whole map, friend or foe. It adds one attack use and hits that
 * follower for its Attack after a 0.5 second animation. Each card the enemy gets heals it by 2 and
 * adds 1 attack.
 */
using UnityEngine;
using System.Collections.Generic;

public class Follower_beipandehaijingling : Follower
{
    public Follower_beipandehaijingling()
    {
        Name = "背叛的海精灵";
        种族 = 系统种族.海洋;
        势力 = 系统势力.亚特兰海渊;
        Life = 8;
        Attack = 3;
        职介 = 系统职介.普通;
        等待触发效果回合数 = 0;
        是否可以攻击 = false;
        死亡掉落召唤点 = 3;

        GetBaseInfo();
        传闻 = "背叛是一面镜子……他们背叛了我，我也就背叛了他们。";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "无法指定攻击对象，我方回合开始时自动以场上随机随从为攻击对象攻击<br>对手每抽一张牌，获得+1攻击力/+2生命值" + 传闻;
    }

    public override bool OnAimEffect(Follower follower)
    {
        base.OnAimEffect(follower);
        return false;
    }

    public override void OnTurnBegin(int 回合数)
    {
        base.OnTurnBegin(回合数);
        if(!Master.turn)
        {
            return;
        }
        List<Follower> list = new List<Follower>();
        foreach(KeyValuePair<Vector2Int, MapGrid> keyValuePair in this.maingame.Map)
        {
            if (keyValuePair.Value.GridFollower != null && keyValuePair.Value.GridFollower != this)
            {
                list.Add(keyValuePair.Value.GridFollower);
            }
        }
        if(list.Count > 0)
        {
            this.AddAttackTimes(1);
            // Integer Random.Range excludes its maximum, so the index runs from 0 to Count-1. An
            // empty list skips the whole attack.
            Follower randf = list[Random.Range(0, list.Count)];
            base.EffectAnim(Position, randf.Position, 0, 0.5f, delegate ()
            {
                HurtAction.hurt(this, randf, this.Attack);
            });
        }
    }

    public override void OnEnamyGetCard(Card card)
    {
        base.OnEnamyGetCard(card);
        StaticEffectAnim(Position, 0.5f, delegate ()
        {
            HurtAction.cureNum(this, 2, this);
            HurtAction.addFollowerAttack(this, 1, this);
        });
    }
}
