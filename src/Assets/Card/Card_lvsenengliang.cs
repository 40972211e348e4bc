/*
 * Spell that adds 4 Life to the 核心 owned by 玩家, logs the heal to the server as a BattleInfo line
 * and grows the 战斗记录 panel. It then calls UseMagic. If that 核心 refuses spells, the play fails with
 * a hint.
 */
using UnityEngine;

public class Card_lvsenengliang : Card
{
    public Card_lvsenengliang()
    {
         Name = "绿色能量";
        AbilityDescribe = "为你的<color=#FF00CC>【核心】</color>随从恢复4生命";
        NeedPoint = false;
        ConsumePoints = 3;
        类型 = 卡牌类型.法术;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if(base.OnUsed(mg))
        {
            foreach (var v in maingame.Map)
            {
                if(v.Value.GridFollower != null && v.Value.GridFollower.职介 == Follower.系统职介.核心 && v.Value.GridFollower.Master == maingame.玩家)
                {     
                    if (v.Value.GridFollower.CheckCanBeMagiced())
                    {
                        v.Value.GridFollower.Life += 4;
                        maingame.SendMessageToServer("BattleInfo:<color=red>"+maingame.玩家.玩家名称 +"</color>使用了" +Name +"回复" +v.Value.GridFollower.Name +"4点生命");
                        // The log panel grows 40 units taller for the new line.
                        maingame.战斗记录.GetComponent<RectTransform>().sizeDelta += new Vector2(0,40);
                        maingame.Sync(v.Key,v.Value.GridFollower);
                        // break stops at the first matching 核心. If no 玩家 核心 is on the map,
                        // UseMagic still runs and the play succeeds.
                        break;
                    }
                    else
                    {
                        maingame.显示提示("随从无法成为法术的目标");
                        return false;
                    }
                }
            }
            UseMagic(this);
            return true;
        }

        return false;
    }
}
