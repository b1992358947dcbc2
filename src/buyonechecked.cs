/*
 * Sells an item for 300 crystals. onebuy deducts the price from the saved balance and saves a
 * bought flag. checkingBuyItem runs in Start and every frame and hides the panel and button
 * whenever that flag is 1, so a purchase stays hidden across sessions.
 */
using UnityEngine;

public class buyonechecked : MonoBehaviour
{
    public GameObject Panel;
    public GameObject hideButton;
    private int itemPriceforball;
    private int checkstatusofbuy;

    void Start()
    {
        itemPriceforball = 300;
        checkingBuyItem();

    }

    // Update is called once per frame
    void Update()
    {
        checkingBuyItem();
    }
    public void onebuy()
    {

        // With too few crystals nothing changes. Example: 450 crystals leaves 150, and exactly 300
        // leaves 0.
        if (PlayerPrefs.GetInt("crystalss") >= itemPriceforball)
        {
            int crystallss;

            crystallss = PlayerPrefs.GetInt("crystalss");

            crystallss -= itemPriceforball;
            PlayerPrefs.SetInt("crystalss", crystallss);


            Panel.SetActive(false);

            hideButton.SetActive(false);


            PlayerPrefs.SetInt("buyonebought", 1);
        }
    }

    void checkingBuyItem()
    {

        checkstatusofbuy = PlayerPrefs.GetInt("buyonebought");

        if (checkstatusofbuy == 1)
        {



            Panel.SetActive(false);

            hideButton.SetActive(false);


        }



    }
}
