/*
 * Defines a five-point card that summons a Follower_xiehunjitan, with 最大张数 set to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_xiehunjitan:CardFollower
{
    public CardFollower_xiehunjitan()
    {
        Name = "邪魂祭坛";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_xiehunjitan();
        // This text is built from follower's Life and then Attack, so it has to follow the
        // follower assignment.
        AbilityDescribe = "召唤一个" + follower.Life.ToString() + "生命值/" + follower.Attack.ToString() + "攻击力的<color=#3300FF>邪魂祭坛</color>，如果周围存在空位，每过2回合，随机在空位上复活一个对局中死去的随从并获得其控制权";
        最大张数 = 1;
    }
}
