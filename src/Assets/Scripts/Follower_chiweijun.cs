/*
 * Guard follower with 8 life and 3 attack that deals double its attack to 护卫 targets and its
 * normal attack otherwise.
 */
using UnityEngine;
public class Follower_chiweijun : Follower
{
    public Follower_chiweijun()
    {
        Name = "赤卫军";
        种族 = 系统种族.智灵;
        势力 = 系统势力.帝国宫廷;

        Life = 8;
        Attack = 3;
        职介 = 系统职介.护卫;
        死亡掉落召唤点 = 1;

        GetBaseInfo();
        传闻 = "绝对的武力就是绝对的正义";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "攻击时对敌方【护卫】造成双倍伤害" + 传闻;
    }

    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            if (follower.职介 == 系统职介.护卫)
            {
                // With Attack 3, a 护卫 target takes 6.
                return OnAttack(follower, Attack * 2, true);
            }
            return OnAttack(follower, true);
        }
        return false;
    }
}
