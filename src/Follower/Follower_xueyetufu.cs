/*
 * A fighter that grows from kills. Targeting performs a normal attack, and each kill reported to
 * OnKillFollower adds 2 Attack.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_xueyetufu:Follower
{
    public Follower_xueyetufu():base()
    {
        Name = "血夜屠夫";
        种族 = 系统种族.智灵; 
        势力 = 系统势力.旧墓;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "每到夜晚，旧墓附近就会有人失踪，这是怎么回事？";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "击杀其他敌方随从时获得+2攻击力" + 传闻;
        Life = 4;Attack = 2;
        死亡掉落召唤点=1;
    }

    public override void OnKillFollower(Follower killed)
    {
        base.OnKillFollower(killed);
        // The bonus animates from the killed follower's cell to this one and is applied in the
        // callback. The killed follower's owner is not checked.
        EffectAnim(killed.Position ,Position ,0 ,1 ,()=>{
            this.Attack += 2;
            Sync();
        });
    }

    public override bool OnAimEffect(Follower follower)
    {
        return base.OnAimEffect(follower) && OnAttack(follower);
    }
}
