/*
 * Plain data holder pairing a Follower reference with an integer grid position.
 */
using UnityEngine;

public class MapGrid
{
    public Follower GridFollower;
    public Vector2Int GridPos;
}
