/*
 * Shows a notification panel for five seconds if the blue-ball bought flag was 1 when the scene
 * started, then keeps it hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class blueballunlockwithhighscorenotification : MonoBehaviour
{

    public GameObject notifycationPanel;
    private int checkingunlocked;
    public float timefornotifyactive=5f;
    void Start()
    {
        
        checkingunlocked = PlayerPrefs.GetInt("blueballbought");


    }

    // Update is called once per frame
    void Update()
    {

        // Runs before the countdown, so once the timer reaches zero the hide below wins in every
        // later frame.
        notifyifunlock();
        // Keeps falling below zero; only the sign is checked.
        timefornotifyactive -= Time.deltaTime;
        if(timefornotifyactive<=0)
        {
            notifycationPanel.SetActive(false);

        }
    }

    void notifyifunlock()
    {
        if (checkingunlocked == 1)
        {

            notifycationPanel.SetActive(true);
        }

    }




}
