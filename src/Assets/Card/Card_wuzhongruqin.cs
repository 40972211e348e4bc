/*
 * Targeted spell that turns the followers next to a chosen non-核心 魔绿 follower of 玩家 into copies
 * built by FollowerFactory from its Name. Each copy takes the replaced neighbour's Position and
 * Master and is stored in Map and in the FollowerinObj on MapGO. A ChangeFollower message then
 * goes to the server. An invalid target shows a hint and fails.
 */
using UnityEngine;

public class Card_wuzhongruqin : Card
{
    public Card_wuzhongruqin()
    {
        Name = "物种入侵";
        AbilityDescribe = "指定一个我方非核心【魔绿】随从，使其周围所有非核心随从变为此随从的复制（控制者不变，移除所有标记）";
        NeedPoint = true;
        ConsumePoints = 6;
        最大张数 = 2;
        类型 = 卡牌类型.法术;
    }

    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            if (maingame.Map[mg].GridFollower != null && maingame.Map[mg].GridFollower.Master == maingame.玩家 && maingame.Map[mg].GridFollower.种族 == Follower.系统种族.魔绿 && maingame.Map[mg].GridFollower.职介 != Follower.系统职介.核心)
            {
                foreach (var v in maingame.Map[mg].GridFollower.GetAroundFollowers())
                {
                    // A new instance is built for each neighbour, so no two cells share one
                    // follower object.
                    var follower = FollowerFactory.GetFollower(maingame.Map[mg].GridFollower.Name);
                    // Neighbours that are 核心 or already of the same type are left unchanged.
                    if(v.职介 !=Follower.系统职介.核心 && v.GetType() != follower.GetType())
                    {
                        Debug.Log(v.Name + "变为" + maingame.Map[mg].GridFollower.Name);
                        follower.Position = v.Position;
                        follower.Master = v.Master;
                        maingame.Map[v.Position].GridFollower = follower;
                        maingame.MapGO[v.Position].GetComponent<FollowerinObj>().ChangeFollower(follower);
                        maingame.SendMessageToServer("Action:ChangeFollower:"+v.Position.x+","+v.Position.y+":"+maingame.Map[mg].GridFollower.Name);
                    }
                }
                return true;
            }
            maingame.显示提示("目标无效");
            return false;
        }

        return false;
    }
}
