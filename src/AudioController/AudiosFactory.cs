/*
 * Loads the AudioClip at Resources path "Audios/" plus the index; Resources.Load yields null if
 * none exists.
 */
using UnityEngine;

public class AudiosFactory
{
    public static AudiosFactory Instance = new AudiosFactory();
    public AudioClip GetClip(int index)
    {
        return Resources.Load<AudioClip>("Audios/" + index);
    }
}
