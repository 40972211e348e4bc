/*
 * A collector that cannot attack and scales its life with the deck. On entering the map it gains
 * Buff_kuangrezhanbei(1). It then heals itself by the number of 玩家牌库 entries whose factory-built
 * follower belongs to 弥法森林.
 */
using UnityEngine;
using DG.Tweening;
public class Follower_yingguangcao:  Follower
{
    public Follower_yingguangcao()
    {
        Name = "荧光草" ;
        种族 = 系统种族.魔绿;
        势力 = 系统势力.弥法森林;
        职介 = 系统职介.收集者;
        GetBaseInfo();
        传闻 = "“灰狼会藏在荧光草丛中以隐藏它们的绿色目光“";
        GetStory();
        PassiveAbilityDescribe = baseinfo + "入场时具有【狂热战备1】<br>入场时+X生命值，X为你的构筑中【弥法森林】随从数" + 传闻;
        Life = 6;
        Attack=0;
        是否可以攻击 = false;
    }

    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        AddBuff( new Buff_kuangrezhanbei(1) ,true);
        int count=0;
        string str ="";
        for(int i =0 ;i < maingame.玩家.玩家牌库.Count ;i++)
        {
            str = maingame.玩家.玩家牌库[i];
            // Entries for which FollowerFactory returns null are skipped. Each entry is built
            // twice, once for the null check and once for the faction check.
            if(FollowerFactory.GetFollower(str)!=null && FollowerFactory.GetFollower(str).势力 == 系统势力.弥法森林)
            {
                count ++;
            }
        }
        // Example: three matching entries in the deck give +3 Life, and none gives a heal of 0.
        HurtAction.cureNum(this ,count);
    }
}
