/*
 * Shows a notice panel two seconds after highscorefourbought becomes 1. It then sets
 * highscoreFouropeningCompleted to 1, so this component stops counting and does not show the
 * notice again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;  

public class highscorepanelopenerfour : MonoBehaviour
{
    public GameObject unlockPanelNew;
    private int unlockstatus;
    private int checkingnotifystaius;
    public float timefornotifyactive;
   

    void Start()
    {
       
        unlockstatus = PlayerPrefs.GetInt("highscorefourbought");
        checkingnotifystaius = PlayerPrefs.GetInt("highscoreFouropeningCompleted");
    }

   
    void Update()
    {
        unlockstatus = PlayerPrefs.GetInt("highscorefourbought");
        checkingnotifystaius = PlayerPrefs.GetInt("highscoreFouropeningCompleted");
        if (unlockstatus == 1 && checkingnotifystaius == 0)
        {
            // Frame time adds up only while the reward is unlocked and the notice is unshown.
            // Counting starts from the Inspector value, so from 0 at 60 fps it reaches 2 after
            // about 120 frames.
            timefornotifyactive += Time.deltaTime;
            if(timefornotifyactive >= 2f)
            {
                unlockPanelNew.SetActive(true);
                PlayerPrefs.SetInt("highscoreFouropeningCompleted", 1);
            }
            
        }
    }
}
