/*
 * Opens the unlock panel once, two seconds after ball three is saved as bought, then stores a
 * completion key so later frames and sessions skip it.
 */
using UnityEngine;

public class ChallengeBallPAnelOPenerThree : MonoBehaviour
{
    public GameObject unlockPanelNew;
    int unlockstatus;
    int checkingnotifystaius;
    public float timefornotifyactive;
    // Start is called before the first frame update
    void Start()
    {
        unlockstatus = PlayerPrefs.GetInt("ChallengeBallThreebought");
        checkingnotifystaius = PlayerPrefs.GetInt("ChallengeBallThreeopeningCompleted");

    }



    // Update is called once per frame
    void Update()
    {
        // Both keys are read again every frame, so a purchase that another script saves during
        // this scene is noticed without reloading.
        unlockstatus = PlayerPrefs.GetInt("ChallengeBallThreebought");
        checkingnotifystaius = PlayerPrefs.GetInt("ChallengeBallThreeopeningCompleted");

        if (unlockstatus == 1 && checkingnotifystaius == 0)
        {
            timefornotifyactive += Time.deltaTime;
            if (timefornotifyactive >= 2)
            {
                unlockPanelNew.SetActive(true);
                PlayerPrefs.SetInt("ChallengeBallThreeopeningCompleted", 1);
            }
        }
    }
}
