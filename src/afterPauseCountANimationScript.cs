/*
 * Plays a nine-frame countdown, moving the single visible frame on every 0.2 seconds of
 * accumulated time; at 1.8 seconds it hides both count objects and rewinds to frame 0.
 */
using UnityEngine;

public class afterPauseCountANimationScript : MonoBehaviour
{
    public GameObject[] frames;
    public float timer;
    public GameObject countautodisactive;
    public GameObject countautodisactive2;

    void Start()
    {
        frames[0].SetActive(true);
    }
    void Update()
    {
        // Time.deltaTime is scaled by Time.timeScale, so the countdown advances only while the
        // time scale is above zero.
        timer = timer + Time.deltaTime;
        abcd();
    }

    /// <summary>
    /// The checks are independent ifs, so every threshold already passed reruns each frame; at
    /// timer 0.5 the first two blocks both run, leaving frame 2 shown.
    /// </summary>
    void abcd()
    {
        if (timer >= 0.2f)

       {
         


            frames[0].SetActive(false);
            frames[1].SetActive(true);

       }

         if (timer >= 0.4f)

        {
        


           
            frames[1].SetActive(false);
            frames[2].SetActive(true);
        }

        if (timer >= 0.6f)

        {
         

           
            frames[2].SetActive(false);
            frames[3].SetActive(true);
        }

        if (timer >= 0.8f)

        {
           
            frames[3].SetActive(false);
            frames[4].SetActive(true);
        }

        if (timer >= 1f)

        {
           
            frames[4].SetActive(false);
            frames[5].SetActive(true);
        }
        if (timer >= 1.2f)

        {
            
            frames[5].SetActive(false);
            frames[6].SetActive(true);
        }
        if (timer >= 1.4f)

        {
            
            frames[6].SetActive(false);
            frames[7].SetActive(true);
        }
        if (timer >= 1.6f)

        {
          
            frames[7].SetActive(false);
            frames[8].SetActive(true);
        }
        // Runs right after the 1.6 block turns frame 8 on, then turns it off, zeroes the timer and
        // shows frame 0; frames needs at least nine entries.
        if (timer >= 1.8f)

        {
           
            frames[8].SetActive(false);

            countautodisactive.SetActive(false);
            countautodisactive2.SetActive(false);
            timer = 0;
            frames[0].SetActive(true);
        }
    }
}
