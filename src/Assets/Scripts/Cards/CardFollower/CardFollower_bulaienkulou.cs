/*
 * Sets up a four-point card that places a Follower_bulaienkulou and sets 类型 to 卡牌类型.随从 itself. The
 * description reads the follower's Attack and Life, so the follower is assigned before it.
 */
using UnityEngine;

public class CardFollower_bulaienkulou : CardFollower
{
    public CardFollower_bulaienkulou()
    {
        Name = "布莱恩骷髅";
        NeedPoint = true;
        ConsumePoints = 4;
        类型 = 卡牌类型.随从;
        follower = new Follower_bulaienkulou();
        AbilityDescribe = "召唤一只" + follower.Attack.ToString() + "攻击力/" + follower.Life.ToString() + "生命值的<color=#3300FF>布莱恩骷髅</color><br><color=#766F91>【死亡】</color>时变为2/2的<color=#3300FF>布莱恩鬼魂</color>";
    }
}
