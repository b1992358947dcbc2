/*
 * Shows a new-unlock panel once, two seconds after the ChallengeBallOne bought flag is seen as 1.
 * It then saves a completed flag so the panel does not come back in later sessions. Update
 * re-reads both flags each frame, so the values loaded in Start are replaced before use.
 */
using UnityEngine;

public class ChallengeBallPAnelOPenerOne : MonoBehaviour
{
    public GameObject unlockPanelNew;
    private int unlockstatus;
    private int checkingnotifystaius;
    public float timefornotifyactive;
    // Start is called before the first frame update
    void Start()
    {
        unlockstatus = PlayerPrefs.GetInt("ChallengeBallOnebought");
        checkingnotifystaius = PlayerPrefs.GetInt("ChallengeBallOneopeningCompleted");

    }

    // Update is called once per frame
    void Update()
    {
        unlockstatus = PlayerPrefs.GetInt("ChallengeBallOnebought");
        checkingnotifystaius = PlayerPrefs.GetInt("ChallengeBallOneopeningCompleted");
        if (unlockstatus == 1)
        {
            if (checkingnotifystaius == 0)
            {
                // Time builds up only while the reward is bought and not yet shown; a positive
                // starting value set in the inspector shortens the two-second wait.
                timefornotifyactive += Time.deltaTime;
                if (timefornotifyactive >= 2)
                {
                    unlockPanelNew.SetActive(true);
                    PlayerPrefs.SetInt("ChallengeBallOneopeningCompleted", 1);


                }
            }

        }
    }
}
