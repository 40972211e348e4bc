/*
 * A 核心 follower that attacks any target base accepts. At the start of each of its owner's turns,
 * after a short StaticEffectAnim, it grants its owner 3 points through maingame.PlayerGetPoints.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_chuanqifashiluobisi : Follower
{
    public Follower_chuanqifashiluobisi() : base()
    {
        Name = "传奇法师洛比斯";
        种族 = 系统种族.智灵;
        势力 = 系统势力.弥法森林;
        Life = 30;
        Attack = 2;
        职介 = 系统职介.核心;
        GetBaseInfo();
        传闻 = "“让我看看你会些什么？“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "自然生长: 每回合获得3召唤点" + 传闻;
    }
    public override bool OnAimEffect(Follower follower)
    {
        // Returns true once base accepts the target, whatever OnAttack itself yields.
        if (base.OnAimEffect(follower))
        {
            OnAttack(follower);
            return true;
        }
        else return false;
    }
    public override void OnTurnBegin(int 回合数)
    {
        base.OnTurnBegin(回合数);
        if(Master.turn)
        {
            StaticEffectAnim(Position, 0.3f, ()=> 
            {
                maingame.PlayerGetPoints(Master, 3, this);
            });
        }
    }
}
