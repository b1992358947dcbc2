/*
 * Shows the unlock panel once, two seconds after the blue ball is bought: while "blueballbought"
 * is 1 and "NotifyForBallUnlockedComplete" is 0 it counts time, then shows the panel and sets the
 * flag so later frames and sessions skip it.
 */
using UnityEngine;

public class unlockblueballshownotifynew : MonoBehaviour
{
    public GameObject unlockPanelNew;
    int unlockstatus;

    int checkingnotifystaius;

    public float timefornotifyactive;

    // Start is called before the first frame update
    void Start()
    {
        unlockstatus = PlayerPrefs.GetInt("blueballbought");

        checkingnotifystaius = PlayerPrefs.GetInt("NotifyForBallUnlockedComplete");
    }

    // Update is called once per frame
    void Update()
    {
        unlockstatus = PlayerPrefs.GetInt("blueballbought");

        checkingnotifystaius = PlayerPrefs.GetInt("NotifyForBallUnlockedComplete");

        if(unlockstatus == 1 && checkingnotifystaius ==0)
        {
            timefornotifyactive += Time.deltaTime;

            if(timefornotifyactive >= 2)
            {
                unlockPanelNew.SetActive(true);
                PlayerPrefs.SetInt("NotifyForBallUnlockedComplete", 1);
            }
        }
    }
}
