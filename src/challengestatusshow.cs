using UnityEngine;
using TMPro;
public class challengestatusshow : MonoBehaviour
{
    public TextMeshProUGUI challengestatus;
    // Start is called before the first frame update
    void Start()
    {
        challengestatus.text = PlayerPrefs.GetInt("savingProgressnumber").ToString();
    }
}
