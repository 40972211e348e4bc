/*
 * Ranged follower with 8 life and 3 attack and 死亡掉落召唤点 of 3. It deals double its attack to targets
 * whose 职介 is 护卫.
 */
using UnityEngine;
public class Follower_anliuxing : Follower
{
    public Follower_anliuxing()
    {
        Name = "暗流星";
        种族 = 系统种族.精灵;
        势力 = 系统势力.克莱西亚;
        职介 = 系统职介.射手;
        GetBaseInfo();
        传闻 = "流星短暂，却因黑夜而耀眼";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "对【护卫】的伤害翻倍" + 传闻;
        
        Life = 8;
        Attack = 3;

        死亡掉落召唤点 = 3;
    }

    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            if (follower.职介 == 系统职介.护卫)
            {
                // With Attack 3, a 护卫 target takes 6 instead of 3.
                return OnAttack(follower, Attack * 2, true);
            }
            return OnAttack(follower, true);
        }
        return false;
    }
}
