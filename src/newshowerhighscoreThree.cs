/*
 * Toggles the "new" badge pair for the third highscore purchase. The badges are visible once
 * highscorethreebought is 1 and hidden permanently once newhighscoreThreeFinished is 1. Both keys
 * are reread every frame, so the badges follow PlayerPrefs changes made by other scripts.
 */
using UnityEngine;

public class newshowerhighscoreThree : MonoBehaviour
{
    public GameObject newMain;
    public GameObject newhighscoreOne;
    private int highscorestatus;
    private int newFinishedstatsu;
    // Start is called before the first frame update
    void Start()
    {
        highscorestatus = PlayerPrefs.GetInt("highscorethreebought");
        newFinishedstatsu = PlayerPrefs.GetInt("newhighscoreThreeFinished");
        savenewtouched();
        howOrNot();
    }

    // Update is called once per frame
    void Update()
    {
        highscorestatus = PlayerPrefs.GetInt("highscorethreebought");
        newFinishedstatsu = PlayerPrefs.GetInt("newhighscoreThreeFinished");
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

    void savenewtouched()
    {
        if(highscorestatus == 1)
        {
            newhighscoreOne.SetActive(true);
            newMain.SetActive(true);
        }
    }
    /// <summary>
    /// Writing the finished key first means the next Update keeps both badges hidden, in this
    /// session and in later ones.
    /// </summary>
    public void buttonPreessedforstatus()
    {
        PlayerPrefs.SetInt("newhighscoreThreeFinished", 1);
        newMain.SetActive(false);
        newhighscoreOne.SetActive(false);
    }
}
