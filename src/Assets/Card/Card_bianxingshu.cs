/*
 * Targeted spell that swaps a non-core follower for a new Follower_yingkejiachong with the same
 * Master. It updates the grid, the FollowerinObj on MapGO and the sync, then notifies followers
 * through UseMagic.
 */
using UnityEngine;
using static Card;

public class Card_bianxingshu : Card
{
    public Card_bianxingshu()
    {
        Name = "变形术";
        类型 = Card.卡牌类型.法术;
        NeedPoint = true;
        ConsumePoints = 3;
        AbilityDescribe = "将一个目标随从变为 硬壳甲虫（1攻击力/5生命值 神秘 护卫）";
        最大张数 = 3;
    }
    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            if (Card.maingame.Map[mg].GridFollower != null)
            {
                if (Card.maingame.Map[mg].GridFollower.职介 != Follower.系统职介.核心)
                {
                    Follower newgollower = new Follower_yingkejiachong();
                    // Only Master and Position are set on the replacement; none of the old
                    // follower's other fields are copied.
                    newgollower.Master = maingame.Map[mg].GridFollower.Master;
                    maingame.Map[mg].GridFollower = newgollower;
                    newgollower.Position = mg;
                    maingame.MapGO[mg].GetComponent<FollowerinObj>().follower = newgollower;
                    maingame.MapGO[mg].GetComponent<FollowerinObj>().updateFollowerInfo();
                    maingame.Sync(mg, newgollower);
                    UseMagic(this);
                    return true;
                }
                // Core targets fail with a tip; an empty grid falls through to the no-target tip
                // below.
                maingame.显示提示("目标无效");
                return false;
            }
            maingame.显示提示("没有目标");
            return false;
        }
        return false;
    }
}
