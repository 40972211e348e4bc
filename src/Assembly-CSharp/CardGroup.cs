/// <summary>
/// Holds one string field, 主题牌组名称, and nothing else.
/// </summary>
public class CardGroup
{
    public string 主题牌组名称;
}
