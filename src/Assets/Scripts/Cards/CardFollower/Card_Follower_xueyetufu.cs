/*
 * Defines a five-point card that summons a Follower_xueyetufu; 最大张数 is left to CardFollower.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

    
public class Card_Follower_xueyetufu:CardFollower
{
    public Card_Follower_xueyetufu()
    {
        Name = "血夜屠夫";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_xueyetufu();
        // Attack and Life are read from follower, so this must follow the assignment; the kill
        // bonus is only text here.
        AbilityDescribe = "召唤一个" + follower.Attack.ToString() + "攻击力/" + follower.Life.ToString() + "生命值的<color=#3300FF>血夜屠夫</color>，<color=#766F91>【击杀】</color>时获得3点攻击力";
    }
}
