/// <summary>
/// A buff on a follower, with a level, an optional turn countdown and a label. Level changes
/// refresh the bearer's buff display through updateBuffString, and OnAttackEffect is an empty hook
/// for subclasses to override.
/// </summary>
public class Buff
{
    public string buffname;
    public string buffinfo;
    public int bufflevel;
    /// <summary>
    /// 剩余回合数，-1为永久
    /// </summary>
    public int keepTurns = -1;
    public bool 是否每回合起效;
    public Follower buffbearer;
    /// <summary>
    /// buff栏显示的文字
    /// </summary>
    public string buffstring
    {
        // For example, name 神佑, level 10 and keepTurns 2 give "神佑10(2)"; with keepTurns 0 or -1
        // the brackets are left out.
        get { return buffname + bufflevel + (keepTurns > 0 ? "(" + keepTurns + ")" : ""); }
    }
    public Buff(int level)
    {
        bufflevel = level;
    }
    public virtual void setLevel(int num)
    {
        bufflevel = num;
        updateBuffString();
    }
    public virtual void levelUp(int num)
    {
        bufflevel += num;
        updateBuffString();
    }
    public virtual void levelDown(int num)
    {
        bufflevel -= num;
        updateBuffString();
    }
    public void updateBuffString()
    {
        if (buffbearer != null && buffbearer.followerinobj != null)
        {
            buffbearer.followerinobj.updateBuffInfos();
        }
    }
    public virtual void OnAttackEffect()
    {
    }
}
