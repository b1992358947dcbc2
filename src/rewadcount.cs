using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class rewadcount : MonoBehaviour
{
    public TextMeshProUGUI readcountr;
   
    private int countter = 6;

    public GameObject rewwPanel;
    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("incrementNo", 0f, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        readcountr.text = countter.ToString();
        if (countter == 0)
        {
            rewwPanel.SetActive(false);
        }
    }


    void incrementNo()
    {
        if (countter > 0)
        {
            countter--;
        }
    }
}
