/*
 * Sells the pink ball skin for 2 crystals: buying deducts from the saved "crystalss" count, sets
 * "pinkballbought" to 1 and hides the shop panel and button. Every frame it rechecks that flag, so
 * they stay hidden in later sessions.
 */
using UnityEngine;

public class Item1PinkBallBuy : MonoBehaviour
{
    int crystallstatus;
    int itemPriceforball;
    public GameObject Panel;
    public GameObject hideButton;
    int checkstatusofbuy;
    // Start is called before the first frame update
    void Start()
    {
        crystallstatus = PlayerPrefs.GetInt("crystalss");
        itemPriceforball = 2;

        checkingBuyItem();

    }

    // Update is called once per frame
    void Update()
    {
        checkingBuyItem();

    }


    public void BuyBallButtonPressed()
    {
        if(PlayerPrefs.GetInt("crystalss") >= itemPriceforball)
        {
            int moneyPlayer = PlayerPrefs.GetInt("crystalss");
            moneyPlayer = moneyPlayer - itemPriceforball;
            PlayerPrefs.SetInt("crystalss", moneyPlayer);
            Panel.SetActive(false);
            hideButton.SetActive(false);
            PlayerPrefs.SetInt("pinkballbought", 1);
            
        }
        
       
    }

    void checkingBuyItem()
    {
        checkstatusofbuy = PlayerPrefs.GetInt("pinkballbought");
        if(checkstatusofbuy == 1)
        {
            Panel.SetActive(false);
            hideButton.SetActive(false);
        }
    }

}
