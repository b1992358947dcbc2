/*
 * Applies and remembers the sound choice through the "soundStatus" preference, where 1 means on
 * and 3 means off. Start reads it and calls SoundOnOff, while SoundON and SoundOFF set the global
 * listener volume and save the choice at once.
 */
using UnityEngine;

public class savingStatusofsound : MonoBehaviour
{
    int soundbuttonActive = 0;

    public GameObject SoundOon;
    public GameObject SoundOoff;
    // Start is called before the first frame update
    void Start()
    {
        soundbuttonActive = PlayerPrefs.GetInt("soundStatus");
        SoundOnOff();
    }

    // Update is called once per frame
    void Update()
    {
        soundbuttonActive = PlayerPrefs.GetInt("soundStatus");
    }

    public void SoundOnOff()
    {
        // An unset preference reads 0 and matches neither branch, so nothing changes until a
        // button stores 1 or 3.
        if(soundbuttonActive == 1)
        {
            SoundOon.SetActive(true);
            SoundOoff.SetActive(false);

            SoundON();
        }
        else if(soundbuttonActive == 3)
        {
            SoundOon.SetActive(false);
            SoundOoff.SetActive(true);

            SoundOFF();
        }
        
    }
    public void SoundON()
    {
        AudioListener.volume = 1;
        PlayerPrefs.SetInt("soundStatus", 1);
        PlayerPrefs.Save();
    }

    public void SoundOFF()
    {
        AudioListener.volume = 0;
        PlayerPrefs.SetInt("soundStatus", 3);
        PlayerPrefs.Save();
    }
}
