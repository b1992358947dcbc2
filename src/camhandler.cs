using UnityEngine;

public class camhandler : MonoBehaviour
{
    public GameObject orgCam;
    public GameObject dupCam;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("camwinn") == 1)
        {
            orgCam.SetActive(false);
            dupCam.SetActive(true);

        }
    }
    private void OnDestroy()
    {
        PlayerPrefs.SetInt("camwinn", 0);
    }
}
