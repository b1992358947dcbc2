/*
 * Waits until the third collection item is saved as bought and its notice has not yet been shown.
 * It then adds up elapsed time each frame, and after 2 seconds it opens the unlock panel and saves
 * the shown flag, so the panel never opens again.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class crystallcollectpanelopenerThree : MonoBehaviour
{
    public GameObject unlockPanelNew;
    int unlockstatus;
    int checkingnotifystaius;
    public float timefornotifyactive;

    // Start is called before the first frame update
    void Start()
    {
        unlockstatus = PlayerPrefs.GetInt("collectcrystallThreebought");
        checkingnotifystaius = PlayerPrefs.GetInt("collectcrystallThreeopeningCompleted");
    }

    // Update is called once per frame
    void Update()
    {
        unlockstatus = PlayerPrefs.GetInt("collectcrystallThreebought");
        checkingnotifystaius = PlayerPrefs.GetInt("collectcrystallThreeopeningCompleted");
        if (unlockstatus == 1 && checkingnotifystaius == 0)
        {
            // The timer starts from its Inspector value and only advances while the condition
            // holds.
            timefornotifyactive = timefornotifyactive + Time.deltaTime;
            if (timefornotifyactive >= 2)
            {
                unlockPanelNew.SetActive(true);
                PlayerPrefs.SetInt("collectcrystallThreeopeningCompleted", 1);
            }
        }
    }
}
