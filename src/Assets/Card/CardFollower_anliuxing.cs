/*
 * Card for Follower_anliuxing that costs 6 points and has 最大张数 2. Its description reads Attack and
 * Life from that follower, so follower must be assigned first.
 */
using UnityEngine;

public class CardFollower_anliuxing : CardFollower // 名字要加Card
{
    public CardFollower_anliuxing()
    {
               Name = "暗流星";
        NeedPoint = true;
        ConsumePoints = 6;
        follower = new Follower_anliuxing();
        AbilityDescribe = "召唤一个" + follower.Attack +"攻击力/" + follower.Life +"生命值的<color=#3300FF>暗流星</color>，对【护卫】的伤害翻倍";
        最大张数 = 2;
    }

}
