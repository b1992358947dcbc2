/*
 * Toggles between two GameObjects. Frame 1 appears once timer passes 0.25 seconds, and at 0.5
 * frame 0 returns and timer resets, which gives a half-second loop.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingScreenAnimation : MonoBehaviour
{

    public GameObject[] frames;
    public float timer;

    public void Start()
    {
        frames[0].SetActive(true);
    }

    void Update()
    {
        timer += Time.deltaTime;
        abcd();
    }


    private void abcd()
    {
        if (timer >= 0.25f)
        {
            frames[0].SetActive(false);
            frames[1].SetActive(true);
        }
        if (timer >= 0.5f)
        {
            frames[1].SetActive(false);
            frames[0].SetActive(true);
            timer = 0;
        }

    }
}
