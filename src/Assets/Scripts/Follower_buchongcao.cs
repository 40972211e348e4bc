/*
 * Plain follower with 3 life and 1 attack. Its aim effect attacks enemies only and reports success
 * whenever the base aim check passes.
 */
using UnityEngine;
public class Follower_buchongcao : Follower
{
    public Follower_buchongcao()
    {
        Name = "捕虫草";
        种族 = 系统种族.魔绿;
        势力 = 系统势力.弥法森林;

        Life = 3;
        Attack = 1;
        职介 = 系统职介.普通;

        GetBaseInfo();
        传闻 = "“小孩子们的最爱“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + 传闻;
    }

    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            OnAttack(follower, true);
            return true;
        }
        return false;
    }
}
