/*
 * Shows a pair of "new" markers once the sixth highscore item is marked bought, and hides them for
 * good after the player acknowledges it. Start and each Update reread both PlayerPrefs keys and
 * reapply the rule, so writes made elsewhere show up within a frame.
 */
using UnityEngine;

public class newshowerhighscoreSix : MonoBehaviour
{
    public GameObject newMain;
    public GameObject newhighscoreOne;
    private int highscorestatus;
    private int newFinishedstatsu;
    // Start is called before the first frame update
    void Start()
    {
        highscorestatus = PlayerPrefs.GetInt("highscoresixbought");
        newFinishedstatsu = PlayerPrefs.GetInt("newhighscoreSixFinished");
        savenewtouched();
        howOrNot();
    }

    // Update is called once per frame
    void Update()
    {
        highscorestatus = PlayerPrefs.GetInt("highscoresixbought");
        newFinishedstatsu = PlayerPrefs.GetInt("newhighscoreSixFinished");
        howOrNot();
    }

    public void howOrNot()
    {
        // The acknowledged key overrides the bought key. With neither key set, the markers are
        // left as they are.
        if (newFinishedstatsu == 1) 
        {
            newMain.SetActive(false);
            newhighscoreOne.SetActive(false);
        }
        else
        {
            savenewtouched();
        }
    }

    void savenewtouched()
    {
        if(highscorestatus == 1)
        {
            newhighscoreOne.SetActive(true);
            newMain.SetActive(true);
        }
    }
    public void buttonPreessedforstatus()
    {
        PlayerPrefs.SetInt("newhighscoreSixFinished", 1);
        newMain.SetActive(false);
        newhighscoreOne.SetActive(false);
    }
}
