using UnityEngine;

public class reviveOnce : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.SetInt("ReviveOnce",1);
    }

    void OnDestroy()
    {
        PlayerPrefs.SetInt("ReviveOnce", 0);
    }
}
