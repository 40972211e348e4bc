/*
 * Sets up a five-point card that places a Follower_heixuewuya, with fixed name and description.
 */
using UnityEngine;

public class CardFollower_heixuewuya : CardFollower
{
    public CardFollower_heixuewuya()
    {
        Name = "黑血乌鸦";
        AbilityDescribe = "召唤一只1攻击力/8生命值的黑血乌鸦，周围每阵亡一个随从，获得+1/+4";
        NeedPoint = true;
        ConsumePoints = 5;
        follower = new Follower_heixuewuya();
    }
}
