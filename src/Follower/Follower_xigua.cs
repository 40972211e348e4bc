/*
 * A melon with no attack. Its trigger effect animates toward 核心随从 and then gives it +1 Life.
 * 等待触发效果回合数 is set to 0 in the constructor and again after each trigger. Targeting performs an
 * attack and returns true once the base check passes.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Follower_xigua : Follower
{

    public Follower_xigua():base()
    {
        Name = "西瓜";
        种族 = 系统种族.神秘; 
        势力 = 系统势力.蛮荒;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "“熟的，你要不要？你故意找茬是吧？你要不要？要不要？！“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "每回合为【瓜摊老板】+1生命" + 传闻;
        Life = 6;Attack = 0;
        等待触发效果回合数 = 0;
        // The death sound is the first and only clip in 音频列表.
        音频列表= new List<AudioClip>();
        音频列表.Add(AudiosFactory.Instance.GetClip(6));
        死亡音效 = (音频列表[0]);
    }

    public int 吸铁石;

    public override void OnTriggerEffect()
    {
        base.OnTriggerEffect();
        // The core's Life increases and is synced only when the 0.5-second animation ends.
        EffectAnim(Position ,核心随从.Position ,0 ,0.5f ,()=>{
        核心随从.Life ++;
        Sync(核心随从.Position , 核心随从);
        });
        等待触发效果回合数=0;
    }

    public override bool OnAimEffect(Follower follower)
    {
        if(base.OnAimEffect(follower))
        {
            OnAttack(follower);
            return true;
        }
        return false;
    }
}
