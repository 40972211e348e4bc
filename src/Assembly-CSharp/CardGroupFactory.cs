/*
 * Maps a theme deck name to a new CardGroup instance, returning null for any other name; the one
 * subclass only sets 主题牌组名称.
 */
using Newtonsoft.Json;
using UnityEngine;
public class CardGroupFactory
{

    public static CardGroup GetGroup(string GroupName)
    {
        switch (GroupName)
        {
            case "陨落的众神":
                return new CardGroup_yunluodezhongshen();
            default:
                return null;
        }
    }
}
public class CardGroup_yunluodezhongshen : CardGroup
{
    public CardGroup_yunluodezhongshen()
    {
        主题牌组名称 = "陨落的众神";
    }

}
