/*
 * A pending action that MainGame runs once its turn count runs out.
 */
using System;
using System.Collections.Generic;

public class DelayAction
{
    public int turns;
    public List<Follower> followers = new List<Follower>();
    public Action action;
}
