/*
 * Sets up an eight-point card that places a Follower_hanyuehaiyao, with a fixed name and
 * description.
 */
using UnityEngine;

public class CardFollower_hanyuehaiyao : CardFollower
{
    public CardFollower_hanyuehaiyao()
    {
        Name = "寒月海妖";
        NeedPoint = true;
        AbilityDescribe = "召唤一只5攻击力/12生命值的寒月海妖，<b>满月之日</b>：每过3个回合，攻击力暂时+3，之后复原";
        ConsumePoints = 8;
        follower = new Follower_hanyuehaiyao();
    }
}
