/*
 * Counts every trigger entry, from any collider, and shows the running total as a whole number.
 */
using UnityEngine;

public class crystalscript : MonoBehaviour
{

    private float crystallscoretwo;
    public TMPro.TextMeshProUGUI crystallscore;

    private void OnTriggerEnter(Collider other)
    {
        crystallscoretwo += 1;
        crystallscore.text = ((int)crystallscoretwo).ToString();


    }
}
