/*
 * Guard follower with 10 life and 0 attack and no overrides, so all its behaviour comes from
 * Follower.
 */
using UnityEngine;
public class Follower_chengqiang : Follower
{
    public Follower_chengqiang()
    {
        Name = "城墙";
        种族 = 系统种族.神迹;
        势力 = 系统势力.帝国宫廷;

        Life = 10;
        Attack = 0;
        职介 = 系统职介.护卫;

        GetBaseInfo();
        传闻 = "“巨大石块筑造的宏伟城墙“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + 传闻;
    }
}
