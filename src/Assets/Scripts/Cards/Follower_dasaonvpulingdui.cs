/*
 * A 护卫 follower that, after base.JumpToMap, places a new Follower_dasaonvpu for its Master in each
 * of the cells (0,0), (0,4), (4,0) and (4,4) whose GridFollower is null. Occupied corners are
 * skipped rather than replaced by a nearby cell, so between zero and four followers are spawned.
 */
using UnityEngine;
using DG.Tweening;
public class Follower_dasaonvpulingdui : Follower
{
    public Follower_dasaonvpulingdui() : base()
    {
        Name = "打扫女仆领队";
        种族 = 系统种族.女仆;
        势力 = 系统势力.员工;
        职介 = 系统职介.护卫;
        GetBaseInfo();
        PassiveAbilityDescribe = baseinfo + "入场时，在地图四角召唤4个【打扫女仆】";
        Life = 8;
        Attack = 3;
    }
    public override void JumpToMap(bool isEnamy = false)
    {
        base.JumpToMap(isEnamy);
        Vector2Int zuoshang = new Vector2Int(0, 0);
        Vector2Int youshang = new Vector2Int(0, 4);
        Vector2Int zuoxia = new Vector2Int(4, 0);
        Vector2Int youxia = new Vector2Int(4, 4);
        // The corners are indexed directly, so these four keys must exist in MapFollowers. They
        // are checked in the order zuoshang, zuoxia, youxia, youshang.
        if (MapFollowers[zuoshang].GridFollower == null)
        {
            maingame.PutNewFollower(new Follower_dasaonvpu(), zuoshang, Master);
        }
        if (MapFollowers[zuoxia].GridFollower == null)
        {
            maingame.PutNewFollower(new Follower_dasaonvpu(), zuoxia, Master);
        }
        if (MapFollowers[youxia].GridFollower == null)
        {
            maingame.PutNewFollower(new Follower_dasaonvpu(), youxia, Master);
        }
        if (MapFollowers[youshang].GridFollower == null)
        {
            maingame.PutNewFollower(new Follower_dasaonvpu(), youshang, Master);
        }
    }

    public override bool OnAimEffect(Follower follower)
    {
        if (base.OnAimEffect(follower))
        {
            OnAttack(follower);
            return true;
        }
        else return false;
    }
}
