/*
 * Shows one of four frame objects at a time, switching every quarter second and looping each
 * second.
 */
using UnityEngine;

public class themeanimation : MonoBehaviour
{
    public GameObject[] frames;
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
        // Later checks override earlier ones, so at timer 0.6 frame 1 is switched on then off and
        // frame 2 stays shown; resetting to 0 drops any time past 1.
        if (timer >= 0.25f)
        {
            frames[0].SetActive(false);
            frames[1].SetActive(true);
        }

        if (timer >= 0.5f)
        {
            frames[1].SetActive(false);
            frames[2].SetActive(true);
        }

        if (timer >= 0.75f)
        {
            frames[2].SetActive(false);
            frames[3].SetActive(true);
        }

        if (timer >= 1)
        {
            frames[3].SetActive(false);
            frames[0].SetActive(true);
            timer = 0;
        }
    }
}
