using UnityEngine;

public class ChallengeBallPAnelOPenerTwo : MonoBehaviour
{

    public GameObject unlockPanelNew;
    int unlockstatus;
    int checkingnotifystaius;
    public float timefornotifyactive;
    // Start is called before the first frame update
    void Start()
    {
        unlockstatus = PlayerPrefs.GetInt("ChallengeBallTwobought");
        checkingnotifystaius = PlayerPrefs.GetInt("ChallengeBallTwoopeningCompleted");

    }



    // Update is called once per frame
    void Update()
    {
        unlockstatus = PlayerPrefs.GetInt("ChallengeBallTwobought");
        checkingnotifystaius = PlayerPrefs.GetInt("ChallengeBallTwoopeningCompleted");

        if (unlockstatus == 1 && checkingnotifystaius == 0)
        {
            // The timer grows only while the ball is bought and the panel not yet shown; at 60
            // frames per second it reaches 2 after about 120 frames.
            timefornotifyactive += Time.deltaTime;
            if (timefornotifyactive >= 2)
            {
                unlockPanelNew.SetActive(true);
                PlayerPrefs.SetInt("ChallengeBallTwoopeningCompleted", 1);
            }
        }

    }
}
