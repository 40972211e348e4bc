/*
 * Sets up a card that costs no summon points yet has NeedPoint set, and places a
 * Follower_xueyibojue; the constructor only fills in name, description and follower.
 */
using UnityEngine;

public class CardFollower_Core_xueyibojue : CardFollower
{
    public CardFollower_Core_xueyibojue()
    {
        Name = "血翼伯爵";
        AbilityDescribe = "召唤2/40的血翼伯爵，周围死亡的随从每个为伯爵+3生命，血翼伯爵可以攻击己方随从，并在攻击随从时获得攻击力一半的生命值<br><i><size=60%>\"血与酒没有区别，就像生与死\"<br><align=right>——《吸血鬼日记》</i>";
        NeedPoint = true;
        ConsumePoints = 0;
        follower = new Follower_xueyibojue();
    }
}
