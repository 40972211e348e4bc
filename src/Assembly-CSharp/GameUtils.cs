/*
 * A sealed class whose private constructor lets only its own code create it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public sealed class GameUtils
{
    private static GameUtils Instance;

    private GameUtils()
    {
        
    }
}
