/*
 * Shows the saved "HighScore" preference, reread every frame so a new record appears at once, and
 * 0 when none is saved.
 */
using UnityEngine;
using TMPro;

public class highscorescript : MonoBehaviour
{
    
    public TextMeshProUGUI highscoresee;
    // Start is called before the first frame update
    void Start()
    {
        highscoresee.text = PlayerPrefs.GetFloat("HighScore", 0).ToString();
    }

    // Update is called once per frame
    void Update()
    {
        highscoresee.text = PlayerPrefs.GetFloat("HighScore", 0).ToString();
    }
}
