/*
 * Sets up a six-point card that places a Follower_jvdafengche, with 最大张数 1, and narrows where it
 * can be played before deferring to the base placement.
 */
using UnityEngine;

public class CardFollower_jvdafengche : CardFollower
{
    public CardFollower_jvdafengche()
    {
        Name = "巨大风车";
        AbilityDescribe = "召唤一个14/0的<color=#3300FF>巨大风车</color>，从上邻位开始，向逆时针方向遍历周围的目标，回合开始时对目标造成3伤害，之后转动至下一个目标";
        NeedPoint = true;
        ConsumePoints = 6;
        follower = new Follower_jvdafengche();
        最大张数 = 1;
    }
    public override bool OnUsed(Vector2Int mg)
    {
        // Rejects any cell whose row or column is 0 or 4, shows a prompt and returns false; for
        // example (0,2) or (3,4) fail, while (2,3) reaches base.OnUsed.
        if (mg.x == 0 || mg.x == 4 || mg.y == 0 || mg.y == 4)
        {
            Card.maingame.显示提示("它不能放在那里");
            return false;
        }
        return base.OnUsed(mg);
    }
}
