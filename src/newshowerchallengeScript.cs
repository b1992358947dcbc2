/*
 * Shows two new-item markers once challengePass is 1 in PlayerPrefs, and hides them for good after
 * buttonnPreessedforstatus stores newFinished2 = 1. Both keys are polled every Update, and the
 * finished flag overrides the pass flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using Mono.Data.Sqlite;

public class newshowerchallengeScript : MonoBehaviour {

    public GameObject new2Main;
    public GameObject new2blueball;
    private int svaingballboughtstaus;
    private int newFinishedstatsu;



    void Start()
    {
        svaingballboughtstaus = PlayerPrefs.GetInt("challengePass");
        newFinishedstatsu = PlayerPrefs.GetInt("newFinished2");
        savenewtouched();
        how2OrNot();
    }


    void Update()
    {
        svaingballboughtstaus = PlayerPrefs.GetInt("challengePass");
        newFinishedstatsu = PlayerPrefs.GetInt("newFinished2");
        how2OrNot();
    }




    public void how2OrNot()
    {
        if (newFinishedstatsu == 1)
        {
            new2Main.SetActive(false);
            new2blueball.SetActive(false);
        }
        else
        {
            savenewtouched();
        }
    }

    /// <summary>
    /// Only activates the markers, so with challengePass not equal to 1 they keep their scene
    /// state.
    /// </summary>
    private void savenewtouched()
    {
        if (svaingballboughtstaus == 1)
        {
            new2blueball.SetActive(true);
            new2Main.SetActive(true);
        }
    }

    /// <summary>
    /// Because newFinished2 is persisted, how2OrNot hides the markers on every later frame and run.
    /// </summary>
    public void buttonnPreessedforstatus()
    {
        PlayerPrefs.SetInt("newFinished2", 1);
        new2Main.SetActive(false);
        new2blueball.SetActive(false);
    }
}
