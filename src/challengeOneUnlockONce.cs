/*
 * Opens the unlock panel once, two seconds after the "challengePass" key reads 1, and saves a
 * completion key so later frames and sessions skip it.
 */
using UnityEngine;

public class challengeOneUnlockONce : MonoBehaviour
{
    public GameObject unlockPanelNew;
    int unlockstatus;
    int checkingnotifystaius;
    float timefornotifyactive;
    // Start is called before the first frame update
    void Start()
    {
        unlockstatus = PlayerPrefs.GetInt("challengePass");
        checkingnotifystaius = PlayerPrefs.GetInt("NotifyForBallUnlockedComplete2");
    }



    // Update is called once per frame
    void Update()
    {
        unlockstatus = PlayerPrefs.GetInt("challengePass");
        checkingnotifystaius = PlayerPrefs.GetInt("NotifyForBallUnlockedComplete2");

        if (unlockstatus == 1 && checkingnotifystaius == 0)
        {
            // This private timer starts at 0 on each load, so if the scene reloads before the
            // panel opens, the two-second wait starts over.
            timefornotifyactive += Time.deltaTime;
            if (timefornotifyactive >= 2)
            {
                unlockPanelNew.SetActive(true);
                PlayerPrefs.SetInt("NotifyForBallUnlockedComplete2", 1);
            }
        }
    }
}
