/*
 * Card that only sets its inherited fields: it needs a target point, costs 4 points, has 最大张数 3
 * and summons a Follower_airenchaiqiandui.
 */
using UnityEngine;

public class CardFollower_airenchaiqiandui : CardFollower // 名字要加Card
{
    public CardFollower_airenchaiqiandui()
    {
        Name = "矮人拆迁队";
        AbilityDescribe = "召唤一个6/2的<color=#3300FF>矮人拆迁队</color>，入场时具有【斩杀5】";
        NeedPoint = true;
        ConsumePoints = 4;
        follower = new Follower_airenchaiqiandui();
        最大张数 = 3;
    }
}
