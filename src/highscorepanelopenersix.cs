/*
 * Shows a notice panel two seconds after highscoresixbought becomes 1. It then sets
 * highscoreSixopeningCompleted to 1, so this component stops counting and does not show the notice
 * again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;  

public class highscorepanelopenersix : MonoBehaviour
{
    public GameObject unlockPanelNew;
    private int unlockstatus;
    private int checkingnotifystaius;
    public float timefornotifyactive;
   

    void Start()
    {
       
        unlockstatus = PlayerPrefs.GetInt("highscoresixbought");
        checkingnotifystaius = PlayerPrefs.GetInt("highscoreSixopeningCompleted");
    }

   
    void Update()
    {
        unlockstatus = PlayerPrefs.GetInt("highscoresixbought");
        checkingnotifystaius = PlayerPrefs.GetInt("highscoreSixopeningCompleted");
        if (unlockstatus == 1 && checkingnotifystaius == 0)
        {
            // Frame time adds up only while the reward is unlocked and the notice is unshown.
            // Counting starts from the Inspector value, so from 0 at 60 fps it reaches 2 after
            // about 120 frames.
            timefornotifyactive += Time.deltaTime;
            if(timefornotifyactive >= 2f)
            {
                unlockPanelNew.SetActive(true);
                PlayerPrefs.SetInt("highscoreSixopeningCompleted", 1);
            }
            
        }
    }
}
