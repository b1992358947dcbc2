/*
 * Pauses or resumes all time-scaled motion by setting Time.timeScale to 0 or 1.
 */
using UnityEngine;

public class freezeScript : MonoBehaviour
{
    public void freezescreen()
    {
        Time.timeScale = 0;
    }

    public void unfreezescreen()
    {
        Time.timeScale = 1;
    }
}
