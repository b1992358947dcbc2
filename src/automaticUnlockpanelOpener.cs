/*
 * Shows unlockPanelNew once, two seconds after the highscoreOnebought flag is found set, then
 * records highscoreOneopeningCompleted so later frames and scenes skip it.
 */
using UnityEngine;

public class automaticUnlockpanelOpener : MonoBehaviour
{
    public GameObject unlockPanelNew;
    private int unlockstatus;
    private int checkingnotifystaius;
    public float timefornotifyactive;

    void Start()
    {
        unlockstatus = PlayerPrefs.GetInt("highscoreOnebought");
        checkingnotifystaius = PlayerPrefs.GetInt("highscoreOneopeningCompleted");
    }
    void Update()
    {
        unlockstatus = PlayerPrefs.GetInt("highscoreOnebought");
        checkingnotifystaius = PlayerPrefs.GetInt("highscoreOneopeningCompleted");
        if (unlockstatus == 1 && checkingnotifystaius == 0)
        {

            // The timer is public, so any inspector value counts toward the two seconds; Update
            // rereads both flags each frame, replacing the Start reads.
            timefornotifyactive = timefornotifyactive + Time.deltaTime;
            if (timefornotifyactive >= 2)
            {
                unlockPanelNew.SetActive(true);
                PlayerPrefs.SetInt("highscoreOneopeningCompleted", 1);
            }
        }
    }
}
