/*
 * Sets up a 射手 follower that draws a card for each kill reported to OnKillFollower. The card is
 * created with MainGame.Instance.CreateCard after a one-second animation from the victim.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_lielingwanghun : Follower
{   
    public Follower_lielingwanghun()
    {
        Name = "猎灵亡魂";
        种族 = 系统种族.亡灵;
        势力 = 系统势力.旧墓;
        职介 = 系统职介.射手;
        GetBaseInfo();
        传闻 = "“一次死亡换取一次新生“";
        GetStory(); 
        PassiveAbilityDescribe = baseinfo + "每击杀一个敌方随从，你抽一张牌"+传闻;
        Life = 5; 
        Attack = 4;
    }
    public override bool OnAimEffect(Follower follower)
    {
        if(base.OnAimEffect(follower))
        {
            OnAttack(follower,true);
            // Returns true once the base check passes, whatever OnAttack returns.
            return  true;
        }
        return false;
    }
    public override void OnKillFollower(Follower killed)
    {
        EffectAnim(killed.Position,Position,0,1,()=>{
            MainGame.Instance.CreateCard();
        });
        base.OnKillFollower(killed);
    }
}
