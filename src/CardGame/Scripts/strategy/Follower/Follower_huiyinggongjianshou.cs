/*
 * Sets up a 射手 follower whose attack deals double damage to a target with the same y and a smaller
 * x, and normal damage otherwise.
 */
using UnityEngine;
using DG.Tweening;
public class Follower_huiyinggongjianshou : Follower
{
    public Follower_huiyinggongjianshou()
    {
        Name ="灰鹰弓箭手";
        Life = 6; 
        Attack = 2;
        种族 = 系统种族.智灵;
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.射手;
        GetBaseInfo();
        传闻 = "鹰是自由而强大的动物，亦如我们";
        GetStory(); 
        PassiveAbilityDescribe = baseinfo +"对同列左侧敌人造成双倍伤害"+传闻;
        死亡掉落召唤点 = 1;
    }
    public override bool OnAimEffect(Follower follower)
    {   
        if(base.OnAimEffect(follower))
        {
            if(follower.Position.x<Position.x && follower.Position.y==Position.y)
            {
                // With Attack 2 the damage passed is 4; Attack itself is unchanged.
                return OnAttack(follower,Attack*2,true);
            }
            else
            {
            return OnAttack(follower,true);
            }
        }
        return false;
    }
}
