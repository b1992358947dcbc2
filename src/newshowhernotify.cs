/*
 * Flags the newly bought blue ball with "new" markers until the player dismisses them. Each frame
 * it rereads blueballbought and newFinished. When newFinished is 1, both objects are hidden
 * regardless of the purchase; otherwise a purchase shows them.
 */
using UnityEngine;

public class newshowhernotify : MonoBehaviour
{
    public GameObject newMain;
    public GameObject newblueball;
    private int svaingballboughtstaus;
    private int newFinishedstatsu;
    // Start is called before the first frame update
    void Start()
    {
        svaingballboughtstaus = PlayerPrefs.GetInt("blueballbought");
        newFinishedstatsu = PlayerPrefs.GetInt("newFinished");
        savenewtouched();
        howOrNot();
    }

    // Update is called once per frame
    void Update()
    {
        svaingballboughtstaus = PlayerPrefs.GetInt("blueballbought");
        newFinishedstatsu = PlayerPrefs.GetInt("newFinished");
        howOrNot();
    }

    public void howOrNot()
    {
        if (newFinishedstatsu == 1) 
        {
            newMain.SetActive(false);
            newblueball.SetActive(false);
        }
        else
        {
            savenewtouched();
        }
    }

    void savenewtouched()
    {
        if(svaingballboughtstaus == 1)
        {
            newblueball.SetActive(true);
            newMain.SetActive(true);
        }
    }
    public void buttonPreessedforstatus()
    {
        // Saves the dismissal before hiding, so the markers stay hidden in later frames and after
        // a restart.
        PlayerPrefs.SetInt("newFinished", 1);
        newMain.SetActive(false);
        newblueball.SetActive(false);
    }
}
