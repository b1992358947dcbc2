using UnityEngine;

public class onQuitScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }
    public void OnApplicationPause()
    {
        PlayerPrefs.SetInt("camwinn", 0);
        PlayerPrefs.SetInt("RewLoaded", 0);
        PlayerPrefs.SetInt("newHighscoreWordShow", 0);
    }
}
