/*
 * Cycles a six-frame flipbook by switching frame objects on and off. Update accumulates time, and
 * abcd shows one frame per 0.25 seconds, wrapping back to frame 0 at 1.5 seconds.
 */
using UnityEngine;

public class playbuttonAnimation : MonoBehaviour
{
    public GameObject[] frames;
    public float timer;
    public void Start()
    {
        frames[0].SetActive(true);
    }
    private void Update()
    {
        timer += Time.deltaTime;
        abcd();
    }

    private void abcd()
    {
        // The checks are cumulative. At timer 0.6 the first two blocks both run and leave frame 2
        // visible, because each block hides only its predecessor.
        if(timer>=0.25f)
        {
            frames[0].SetActive(false);
            frames[1].SetActive(true);
        }
        if(timer>=0.5f)
        {
            frames[1].SetActive(false);
            frames[2].SetActive(true);
        }
        if(timer>=0.75f)
        {
            frames[2].SetActive(false);
            frames[3].SetActive(true);
        }
        if(timer>=1f)
        {
            frames[3].SetActive(false);
            frames[4].SetActive(true);
        }
        if(timer>=1.25f)
        {
            frames[4].SetActive(false);
            frames[5].SetActive(true);
        }
        if(timer>=1.5f)
        {
            frames[5].SetActive(false);
            frames[0].SetActive(true);
            timer = 0f;
        }
    }
}
