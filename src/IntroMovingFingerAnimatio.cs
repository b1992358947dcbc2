/*
 * Plays a looping flipbook over twenty GameObjects, keeping one visible at a time and stepping
 * every 0.1 seconds of accumulated frame time until it wraps at 2 seconds. Start shows element 0,
 * and each Update adds Time.deltaTime to timer before abcd picks the frame from timer alone. The
 * frames array needs at least twenty entries.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroMovingFingerAnimatio : MonoBehaviour
{

    public GameObject[] frames;
    /// <summary>
    /// Seconds into the current two-second cycle; it is public, so the Inspector can preset it, and
    /// abcd sets it back to 0 at 2.
    /// </summary>
    public float timer;

    void Start()
    {
        frames[0].SetActive(true);
    }

    void Update()
    {
        timer += Time.deltaTime;
        abcd();
    }


    /// <summary>
    /// The threshold checks are not chained with else, so every block up to the current time runs
    /// on each call, hiding and showing in turn. At timer 0.35 the 0.1, 0.2 and 0.3 blocks fire and
    /// only frame 3 ends visible, even after a long frame skipped several steps.
    /// </summary>
    private void abcd()
    {
        if (timer >= 0.1f)
        {
            frames[0].SetActive(false);
            frames[1].SetActive(true);
        }
        if (timer >= 0.2f)
        {
            frames[1].SetActive(false);
            frames[2].SetActive(true);
        }
        if (timer >= 0.3f)
        {
            frames[2].SetActive(false);
            frames[3].SetActive(true);
        }
        if (timer >= 0.4f)
        {
            frames[3].SetActive(false);
            frames[4].SetActive(true);
        }
        if (timer >= 0.5f)
        {
            frames[4].SetActive(false);
            frames[5].SetActive(true);
        }
        if (timer >= 0.6f)
        {
            frames[5].SetActive(false);
            frames[6].SetActive(true);
        }
        if (timer >= 0.7f)
        {
            frames[6].SetActive(false);
            frames[7].SetActive(true);
        }
        if (timer >= 0.8f)
        {
            frames[7].SetActive(false);
            frames[8].SetActive(true);
        }
        if (timer >= 0.9f)
        {
            frames[8].SetActive(false);
            frames[9].SetActive(true);
        }
        if (timer >= 1)
        {
            frames[9].SetActive(false);
            frames[10].SetActive(true);
        }
        if (timer >= 1.1f)
        {
            frames[10].SetActive(false);
            frames[11].SetActive(true);
        }
        if (timer >= 1.2f)
        {
            frames[11].SetActive(false);
            frames[12].SetActive(true);
        }
        if (timer >= 1.3f)
        {
            frames[12].SetActive(false);
            frames[13].SetActive(true);
        }
        if (timer >= 1.4f)
        {
            frames[13].SetActive(false);
            frames[14].SetActive(true);
        }
        if (timer >= 1.5f)
        {
            frames[14].SetActive(false);
            frames[15].SetActive(true);
        }
        if (timer >= 1.6f)
        {
            frames[15].SetActive(false);
            frames[16].SetActive(true);
        }
        if (timer >= 1.7f)
        {
            frames[16].SetActive(false);
            frames[17].SetActive(true);
        }
        if (timer >= 1.8f)
        {
            frames[17].SetActive(false);
            frames[18].SetActive(true);
        }
        if (timer >= 1.9f)
        {
            frames[18].SetActive(false);
            frames[19].SetActive(true);
        }
        // Time past 2 seconds is dropped rather than carried into the next cycle.
        if (timer >= 2f)
        {
            frames[19].SetActive(false);
            frames[0].SetActive(true);
            timer = 0;
        }
    }

}
