/*
 * Shows two new-item markers once ChallengeBallOnebought is 1, until newChallengeBallOneFinished
 * becomes 1 in PlayerPrefs. Start and each Update load both keys, and howOrNot lets the finished
 * flag override the bought flag, hiding both objects.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using Mono.Data.Sqlite;

public class newshowerChallengeBallOne : MonoBehaviour {

    public GameObject newMain;
    public GameObject newChallengeBallOne;
    private int ChallemgeBAllstatus;
    private int newFinishedstatsu;



    void Start()
    {
        ChallemgeBAllstatus = PlayerPrefs.GetInt("ChallengeBallOnebought");
        newFinishedstatsu = PlayerPrefs.GetInt("newChallengeBallOneFinished");
        savenewtouched();
        howOrNot();
    }


    void Update()
    {
        ChallemgeBAllstatus = PlayerPrefs.GetInt("ChallengeBallOnebought");
        newFinishedstatsu = PlayerPrefs.GetInt("newChallengeBallOneFinished");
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
    /// Never deactivates anything, so the markers' starting state stands until the bought flag
    /// reaches 1.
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
    /// Writing the finished key first means the polling in Update keeps both markers off from the
    /// next frame onward.
    /// </summary>
    public void buttonPreessedforstatus()
    {
        PlayerPrefs.SetInt("newChallengeBallOneFinished", 1);
        newMain.SetActive(false);
        newChallengeBallOne.SetActive(false);
    }
}
