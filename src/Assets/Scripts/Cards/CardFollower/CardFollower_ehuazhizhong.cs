/*
 * Sets up a four-point card that places a Follower_ehuazhizhong, with a fixed name and rich-text
 * description.
 */
using UnityEngine;

public class CardFollower_ehuazhizhong : CardFollower
{
    public CardFollower_ehuazhizhong()
    {
        Name = "厄花之种";
        AbilityDescribe = "召唤一个0/1的<color=#3300FF>厄花之种</color>，使攻击它的随从生命值变为1，并在3回合后长成为2/8的<color=#3300FF>巨厄花</color>";
        NeedPoint = true;
        ConsumePoints = 4;
        follower = new Follower_ehuazhizhong();
    }
}
