/*
 * Unlocks the first collection item once the crystal total reaches 1000. It hides the purchase
 * panel and button and saves the bought flag that the badge and notice scripts read. The total is
 * read only in Start, and Update calls BuyBallButtonPressed every frame.
 */
using UnityEngine;
using DanielLochner.Assets.SimpleScrollSnap;
using TMPro;
using GoogleMobileAds.Api;

public class crystallcollectunlockerone : MonoBehaviour
{
    public GameObject Panel;
    public GameObject hideButton;
    int crystallstatus;
    int wantingcrystall;
    int checkstatusofbuy2;

    // Start is called before the first frame update
    void Start()
    {
        crystallstatus = PlayerPrefs.GetInt("crystalss");
        wantingcrystall = 1000;
        checkingBuyItem();
    }

    // Update is called once per frame
    void Update()
    {
        checkingBuyItem();
        BuyBallButtonPressed();
    }
    public void BuyBallButtonPressed()
    {
        // No crystals are deducted. For example, 1200 crystals unlock this item and leave 1200.
        if (crystallstatus >= wantingcrystall)
        {
            Panel.SetActive(false);
            hideButton.SetActive(false);
            PlayerPrefs.SetInt("collectcrystallOnebought", 1);
        }
    }

    void checkingBuyItem()
    {
        checkstatusofbuy2 = PlayerPrefs.GetInt("collectcrystallOnebought");
        if (checkstatusofbuy2 == 1)
        {
            Panel.SetActive(false);
            hideButton.SetActive(false);
        }
    }
}
