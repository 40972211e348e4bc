/// <summary>
/// Follower subclass whose constructor sets 职介 to 系统职介.收集者.
/// </summary>
public class CollectorMinion : Follower
{
    public CollectorMinion()
    {
        职介 = 系统职介.收集者;
    }
}
