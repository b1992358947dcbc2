/*
 * Shows two "new" badge objects once the first collection item is saved as bought, and hides them
 * for good after the player acknowledges it. Both saved flags are read again every frame, so an
 * unlock saved by the unlocker script shows the badges without a scene reload.
 * buttonPreessedforstatus saves the acknowledged flag and hides both objects.
 */
using UnityEngine;
using DanielLochner.Assets.SimpleScrollSnap;
using UnityEngine.UI;
using TMPro;

public class crystallcollectnewshowerOne : MonoBehaviour
{
    public GameObject newMain;
    public GameObject newhighscoreOne;
    int crystalcrystalstatus;
    int newFinishedstatsu;
    // Start is called before the first frame update
    void Start()
    {
        crystalcrystalstatus = PlayerPrefs.GetInt("collectcrystallOnebought");
        newFinishedstatsu = PlayerPrefs.GetInt("newcollectcrystallOneFinished");
        savenewtouched();
        howOrNot();
    }

    // Update is called once per frame
    void Update()
    {
        crystalcrystalstatus = PlayerPrefs.GetInt("collectcrystallOnebought");
        newFinishedstatsu = PlayerPrefs.GetInt("newcollectcrystallOneFinished");
        howOrNot();
    }

    public void howOrNot()
    {
        // The acknowledged flag wins over the bought flag. With neither flag set, nothing is
        // changed and the badges keep their scene state.
        if (newFinishedstatsu == 1)
        {
            newMain.SetActive(false);
            newhighscoreOne.SetActive(false);
        }
        else
        {
            savenewtouched();
        }
    }

    void savenewtouched()
    {
        if (crystalcrystalstatus == 1)
        {
            newhighscoreOne.SetActive(true);
            newMain.SetActive(true);
        }
    }

    public void buttonPreessedforstatus()
    {
        PlayerPrefs.SetInt("newcollectcrystallOneFinished", 1);
        newMain.SetActive(false);
        newhighscoreOne.SetActive(false);
    }
}
