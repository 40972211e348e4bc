/*
 * Defines a follower with 2 life and 1 attack that reacts to any other follower's death. It raises
 * its own life to 5 if lower, and gains +1 attack when the death was close by. Both changes land
 * after an animation from the dead follower's cell.
 */
using UnityEngine;

public class Follower_shifuyeying : Follower
{
    public Follower_shifuyeying()//构造函数
    {
        //获得随从名字
        this.Name = "食腐叶蝇";

        //设置种族
        this.种族 = Follower.系统种族.神秘;

        //设置势力
        this.势力 = Follower.系统势力.弥法森林;

        //设置职介
        this.职介 = Follower.系统职介.普通;

        //获取基础信息
        base.GetBaseInfo();

        //设置传闻
        传闻 = "“其实长得很萌“";

        //获取传闻
        base.GetStory();

        //被动描述
        this.PassiveAbilityDescribe = baseinfo + "场上的随从死亡时回满生命值（5点），周围的随从死亡时+1攻击力" + 传闻;

        //生命值
        this.Life = 2;

        //攻击力
        this.Attack = 1;
    }
    
    public override void OnOtherFollowerDeath(Follower deadfollower)
    {
        //其他随从死亡
        base.OnOtherFollowerDeath(deadfollower);

        //功能发动
        EffectAnim(deadfollower.Position, Position, 0, 1f, new AnimationManager.animDone(delegate ()
        {
            // Tops life up to 5 but never lowers it. A life of 7 stays 7.
            if (this.Life<5)
            {
                this.Life = 5;
            }
            // Distance below 2 covers orthogonal neighbours (1) and diagonals (about 1.414). A
            // death two cells away in a straight line (distance 2) gives no attack.
            if (Vector2Int.Distance(Position, deadfollower.Position)<2)
            {
                this.Attack++;
            }
            Sync();
        }));
    }
}
