/*
 * Sets up a plain 普通 follower with 10 Life and 5 Attack. Its aimed effect attacks only enemies and
 * reports success only when the base check and the attack both succeed.
 */
using UnityEngine;
using DG.Tweening;

public class Follower_jvehua : Follower
{   
    public Follower_jvehua()
    {
        Name = "巨厄花";
        种族 = 系统种族.魔绿;
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.普通;
        GetBaseInfo();
        传闻 = "厄运，死亡！";
        GetStory(); 
        PassiveAbilityDescribe = baseinfo +"由厄花之种生长而来"+传闻;
        Life = 10; 
        Attack = 5;
        死亡掉落召唤点 = 1;
    }
    public override bool OnAimEffect(Follower follower)
    {
	  return base.OnAimEffect(follower)&&OnAttack(follower,true);
    }
}
