/*
 * Untargeted spell that picks one of four outcomes with equal chance and announces it through
 * 显示提示. The outcomes are +1 Attack/+4 Life for each 玩家 follower, 6 points through PlayerGetPoints,
 * destroying one random non-核心 敌人 follower, or lowering every 敌人 follower's Attack by 3. Every
 * outcome except a destroy roll with no valid target ends with UseMagic and true.
 */
using UnityEngine;
using System.Collections.Generic;

public class Card_shenhaimibao : Card
{
    public Card_shenhaimibao()
    {
          Name = "深海秘宝";
        AbilityDescribe = "在以下奖励中随机获得一个:<br>·所有己方随从获得+1/+4<br>·获得6召唤点<br>·随机摧毁1个敌方非核心随从<br>·所有敌人攻击力-3，不足3的变为1";
        NeedPoint = false;
        ConsumePoints = 6;
        最大张数 = 2;
        类型 = 卡牌类型.法术;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if(base.OnUsed(mg))
        {
           // Integer Random.Range excludes 4, so a runs from 0 to 3, one value per case.
           var a = Random.Range(0,4);
           switch (a)
           {
               case 0:
                   maingame.显示提示("秘宝:所有己方随从获得+1/+4");
                   foreach (var v in maingame.Map)
                   {
                       if (v.Value.GridFollower != null && v.Value.GridFollower.Master == maingame.玩家)
                       {
                           v.Value.GridFollower.Life += 4;
                           v.Value.GridFollower.Attack ++;
                           maingame.Sync(v.Key,v.Value.GridFollower);
                       }
                   }
                   break;
               case 1:
                   maingame.显示提示("秘宝:获得6召唤点");
                   maingame.PlayerGetPoints(maingame.玩家,6,null,this);
                   break;
               case 2:
                   // Candidates are collected first so that one of them can be drawn uniformly.
                   var 敌方随从 = new List<Follower>();
                   foreach (var v in maingame.Map)
                   {
                       if (v.Value.GridFollower != null && v.Value.GridFollower.Master == maingame.敌人 &&
                           v.Value.GridFollower.职介 != Follower.系统职介.核心)
                       {
                           敌方随从.Add(v.Value.GridFollower);
                       }
                   }

                   if (敌方随从.Count > 0)
                   {
                       var r = Random.Range(0,敌方随从.Count);
                       // The damage equals the target's current Life. The name shown afterwards is
                       // read from the list entry.
                       HurtAction.hurt(敌方随从[r],敌方随从[r].Life,this);
                       maingame.显示提示("秘宝:摧毁了" + 敌方随从[r].Name);
                   }
                   else
                   {
                       maingame.显示提示("秘宝:场上没有非核心随从！");
                       // With no candidate the method returns false here and skips UseMagic.
                       return false;
                   }
                   break;
               case 3:
                   maingame.显示提示("秘宝:所有敌人攻击力-3");
                   foreach (var v in maingame.Map)
                   {
                       if (v.Value.GridFollower != null && v.Value.GridFollower.Master == maingame.敌人)
                       {
                           // Example: Attack 5 becomes 2 and 3 becomes 0, while 2 or 0 are set to
                           // 1.
                           if (v.Value.GridFollower.Attack >= 3)
                           {
                               v.Value.GridFollower.Attack -= 3;
                           }
                           else
                           {
                               v.Value.GridFollower.Attack = 1;
                           }
                           maingame.Sync(v.Key,v.Value.GridFollower);
                       }
                   }
                   break;
           }
           

            UseMagic(this);
            return true;
        }

        return false;
    }
}
