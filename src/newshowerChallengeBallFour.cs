/*
 * Shows two new-item markers while ChallengeBallFourbought is 1 and newChallengeBallFourFinished
 * is not yet 1. Both keys are read in Start and again on every Update. Once the finished flag is
 * set, howOrNot hides the markers and never re-enables them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using Mono.Data.Sqlite;

public class newshowerChallengeBallFour : MonoBehaviour {

    public GameObject newMain;
    public GameObject newChallengeBallOne;
    private int ChallemgeBAllstatus;
    private int newFinishedstatsu;



    void Start()
    {
        ChallemgeBAllstatus = PlayerPrefs.GetInt("ChallengeBallFourbought");
        newFinishedstatsu = PlayerPrefs.GetInt("newChallengeBallFourFinished");
        savenewtouched();
        howOrNot();
    }


    void Update()
    {
        ChallemgeBAllstatus = PlayerPrefs.GetInt("ChallengeBallFourbought");
        newFinishedstatsu = PlayerPrefs.GetInt("newChallengeBallFourFinished");
        howOrNot();
    }




    public void howOrNot()
    {
        if (newFinishedstatsu == 1)
        {
            newMain.SetActive(false);
            newChallengeBallOne.SetActive(false);
        }
        else
        {
            savenewtouched();
        }
    }

    /// <summary>
    /// Only activates; if the bought flag is 0, nothing here changes the markers.
    /// </summary>
    private void savenewtouched()
    {
        if (ChallemgeBAllstatus == 1)
        {
            newChallengeBallOne.SetActive(true);
            newMain.SetActive(true);
        }
    }

    /// <summary>
    /// Persisting newChallengeBallFourFinished makes the hide survive scene reloads, because
    /// howOrNot checks that flag first.
    /// </summary>
    public void buttonPreessedforstatus()
    {
        PlayerPrefs.SetInt("newChallengeBallFourFinished", 1);
        newMain.SetActive(false);
        newChallengeBallOne.SetActive(false);
    }
}
