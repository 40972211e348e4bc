/*
 * Sets up a zero-cost card that places a Follower_guatanlaoban, with 最大张数 1; its two-part
 * description uses a line break tag between parts.
 */
using UnityEngine;

public class CardFollower_guatanlaoban : CardFollower
{
    public CardFollower_guatanlaoban()
    {
        Name = "瓜摊老板";
        AbilityDescribe = "召唤一个26/2的<color=#3300FF>瓜摊老板</color>，1.入场时在所在行召唤一行0攻击力6生命值的【西瓜】，每个西瓜每回合为瓜摊老板+1生命<br>2.每回合开始时，可以以一个【西瓜】为目标，对其挂载一个【吸铁石】衍生标记，每个【吸铁石】为【西瓜】+1攻击力/+2生命值";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_guatanlaoban();
        最大张数 = 1;
    }
}
