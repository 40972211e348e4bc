/*
 * Defines a four-point card that summons a Follower_yajihua, with 最大张数 set to 3.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_yajihua:CardFollower
{
    public CardFollower_yajihua()
    {
        Name = "亚棘花";
        NeedPoint = true;
        ConsumePoints = 4;
        follower = new Follower_yajihua();
        // The stats come from follower, so this line must follow the assignment; <br> splits the
        // two effects.
        AbilityDescribe = "召唤一个" + follower.Life.ToString() + "生命值/" + follower.Attack.ToString() + "攻击力的<color=#3300FF>亚棘花</color>，每回合可攻击2次<br>被周围的敌人攻击时，攻击力+1";
        最大张数 = 3;
    }
}
