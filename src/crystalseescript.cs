/*
 * Shows the saved crystal total as text and refreshes it every frame, so rewards added by other
 * scripts appear at once; a missing key shows 0.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class crystalseescript : MonoBehaviour
{
    public TextMeshProUGUI crystalscoresee;
    // Start is called before the first frame update
    void Start()
    {
        crystalscoresee.text = PlayerPrefs.GetInt("crystalss",0).ToString();
    }

    // Update is called once per frame
    void Update()
    {
        crystalscoresee.text = PlayerPrefs.GetInt("crystalss", 0).ToString();
    }
}
