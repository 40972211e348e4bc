/*
 * Defines a six-point card that summons a Follower_xunzangshi; 最大张数 is left to CardFollower.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class CardFollower_xunzangshi:CardFollower
{
    public CardFollower_xunzangshi()
    {
        Name = "殉葬师";
        NeedPoint = true;
        ConsumePoints = 6;
        follower = new Follower_xunzangshi();
        // Life and Attack are read from the follower created above, so the text tracks any stat
        // change there.
        AbilityDescribe = "召唤一个" + follower.Life.ToString() + "生命值/" + follower.Attack.ToString() + "攻击力的<color=#3300FF>殉葬师</color>，当<color=#766F91>你的随从死亡</color>时，你获得3召唤点";
    }
}
