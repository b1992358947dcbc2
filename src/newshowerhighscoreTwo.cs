/*
 * Manages the "new" indicator for the second highscore item from two PlayerPrefs keys. The bought
 * key turns it on, the finished key turns it off for good, and the finished key takes priority.
 * Start applies the rule once, and Update reapplies it every frame from fresh reads.
 */
using UnityEngine;

public class newshowerhighscoreTwo : MonoBehaviour
{
    public GameObject newMain;
    public GameObject newhighscoreOne;
    private int highscorestatus;
    private int newFinishedstatsu;
    // Start is called before the first frame update
    void Start()
    {
        highscorestatus = PlayerPrefs.GetInt("highscoretwobought");
        newFinishedstatsu = PlayerPrefs.GetInt("newhighscoreTwoFinished");
        savenewtouched();
        howOrNot();
    }

    // Update is called once per frame
    void Update()
    {
        highscorestatus = PlayerPrefs.GetInt("highscoretwobought");
        newFinishedstatsu = PlayerPrefs.GetInt("newhighscoreTwoFinished");
        howOrNot();
    }

    public void howOrNot()
    {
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

    /// <summary>
    /// This method only ever turns the markers on. Hiding is left to howOrNot and the button
    /// handler.
    /// </summary>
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
        PlayerPrefs.SetInt("newhighscoreTwoFinished", 1);
        newMain.SetActive(false);
        newhighscoreOne.SetActive(false);
    }
}
