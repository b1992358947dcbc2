/*
 * Inspector settings for one named sound: clip, volume 0–1, pitch 0.1–3 and looping.
 */
using UnityEngine;

[System.Serializable]
public class Sound
{

    public AudioClip clip;

    [Range(0f,1f)]
    public float volume;

    [Range(.1f,3f)]
    public float pitch;

    public string name;

    public bool loop;

    [HideInInspector]
    public AudioSource source;
}
