/*
 * Shows one of four frame objects at a time, switching every half second and looping every 2
 * seconds.
 */
using UnityEngine;

public class staranimation : MonoBehaviour
{
    public GameObject[] frames ;
    public float timer;
    // Start is called before the first frame update
    public void Start()
    {
        frames[0].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;

        abcd();
    }
   void abcd()
    {
        // The checks run in order, so at timer 1.2 frame 1 is switched on then off and frame 2
        // stays shown; frames needs at least four entries.
        if(timer >= 0.5f)
        {
            frames[0].SetActive(false);
            frames[1].SetActive(true);
        }

        if (timer >= 1)
        {
            frames[1].SetActive(false);
            frames[2].SetActive(true);
        }

        if (timer>= 1.5f)
        {
            frames[2].SetActive(false);
            frames[3].SetActive(true);
        }

        if(timer >= 2)
        {
            frames[3].SetActive(false);
            frames[0].SetActive(true);
            timer = 0;
        }
    }
}
