/*
 * Sets up a four-point card that places a Follower_anyeshaobing, with 最大张数 3. Its description
 * reads Attack and Life from that follower, so the follower must be assigned before the text is
 * built.
 */
using UnityEngine;

public class CardFollower_anyeshaobing : CardFollower
{
    public CardFollower_anyeshaobing()
    {
        Name = "暗夜哨兵";
        NeedPoint = true;
        ConsumePoints = 4;
        follower = new Follower_anyeshaobing();
        AbilityDescribe = "召唤一个" + follower.Attack.ToString() + "攻击力/" + follower.Life.ToString() + "生命值的<color=#3300FF>暗夜哨兵</color>，存在于场上时，使敌方【射手】和【刺客】无法攻击";
        最大张数 = 3;
    }
}
