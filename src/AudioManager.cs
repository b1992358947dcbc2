/*
 * One persistent object owns every sound: Awake adds an AudioSource per Sound entry with that
 * entry's settings, and Play starts the source whose name matches.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;


public class AudioManager : MonoBehaviour
{
    public Sound[] sounds;

    public static AudioManager instance;

    void Awake()
    {
        // The first instance becomes the shared one; any later copy destroys itself and returns
        // before adding sources.
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);
        foreach (Sound s in sounds)
        {
            s.source = gameObject.AddComponent<AudioSource>();
            s.source.clip = s.clip;
            s.source.volume = s.volume;
            s.source.pitch = s.pitch;
            s.source.loop = s.loop;
        }

    }

    public void Play(string name)
    {
        // Array.Find returns the first entry with this exact name, so later entries sharing a name
        // cannot be played here.
        Sound s = Array.Find(sounds, sound => sound.name == name);
        s.source.Play();
    }

    private void Start()
    {

    }

}
