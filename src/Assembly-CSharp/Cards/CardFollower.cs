/*
 * Follower card: once Card.OnUsed passes, it places its follower on the chosen empty grid for the
 * local player through PutNewFollower. When the follower's 职介 is 核心, it also records it as the
 * player's 玩家的核心.
 */
using UnityEngine;

public class CardFollower : Card
{
    public bool 核心;
    public CardGroup 所属主题;
    public string 职介;
    public CardFollower()
    {
        NeedPoint = true;
        类型 = 卡牌类型.随从;
    }
    public override bool OnUsed(Vector2Int mg)
    {
        if (base.OnUsed(mg))
        {
            if (MainGame.Instance.Map[mg].GridFollower != null)
            {
                MainGame.Instance.显示提示("这里已经有随从了");
                return false;
            }
            else
            {
                follower.Position = mg;
                MainGame.Instance.PutNewFollower(follower, mg, MainGame.Instance.玩家);
                if (follower.职介 == Follower.系统职介.核心)
                {
                    MainGame.Instance.玩家.玩家的核心 = follower;
                }
                return true;
            }
        }
        return false;
    }
}
