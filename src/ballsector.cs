/*
 * Records which ball the player has chosen as an integer code in the PlayerPrefs key "BallStatus",
 * and shows a tick on the matching button. Each public selection method writes one fixed code from
 * 1 to 32 and saves at once. At Start the saved code is read and TickChecker activates the single
 * tick object mapped to it. Ticks are only switched on, and only at Start, so a choice made later
 * in the same scene does not move the tick until Start runs again. A missing key reads as 0, which
 * matches no code, so no tick shows.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ballsector : MonoBehaviour
{

    //  5 Color Ball
    public GameObject yellowbuttontick;
    /// <summary>
    /// The five colour ticks map to codes 1 yellow, 2 red, 3 pink, 4 blue and 5 green, so the
    /// declaration order here does not follow the codes.
    /// </summary>
    public GameObject redbuttontick;
    public GameObject bluebuttontick;
    public GameObject pinkbuttontick;
    public GameObject greenbuttontick;
    // End

    // 12 Buy ball
    public GameObject onebuybuttontick;
    /// <summary>
    /// The twelve buy ticks map in order to codes 6 through 17.
    /// </summary>
    public GameObject twobuybuttontick;
    public GameObject threebuybuttontick;
    public GameObject fourbuybuttontick;
    public GameObject fivebuybuttontick;
    public GameObject sixbuybuttontick;
    public GameObject sevenbuybuttontick;
    public GameObject eightbuybuttontick;
    public GameObject ninebuybuttontick;
    public GameObject tenbuybuttontick;
    public GameObject elevenbuybuttontick;
    public GameObject twelvebuybuttontick;
    // End

    //Six ball Score
    public GameObject highscoreOnebutontick;
    /// <summary>
    /// The six high-score ticks map in order to codes 18 through 23.
    /// </summary>
    public GameObject highscoretwobutontick;
    public GameObject highscorethreebutontick;
    public GameObject highscorefourbutontick;
    public GameObject highscorefivebutontick;
    public GameObject highscoresixbutontick;

    //CrystallCollect
    public GameObject crystallCollectOnebutontick;
    /// <summary>
    /// The three crystal ticks map in order to codes 24 through 26.
    /// </summary>
    public GameObject crystallCollecttwobutontick;
    public GameObject crystallCollectthreebutontick;

    //Challenge
    public GameObject ChallengeBallOnebuttontick;
    /// <summary>
    /// The six challenge ticks map in order to codes 27 through 32.
    /// </summary>
    public GameObject ChallengeBallTwobuttontick;
    public GameObject ChallengeBallThreebuttontick;
    public GameObject ChallengeBallFourbuttontick;
    public GameObject ChallengeBallFivebuttontick;
    public GameObject ChallengeBallSixbuttontick;


    //End


    private int tickchecker;
   
    // Start is called before the first frame update
    void Start()
    {
       
        
        // Read without a default, so a player who has never chosen a ball gets 0.
        tickchecker = PlayerPrefs.GetInt("BallStatus");
        // Must run after tickchecker is read; it only turns a tick on and never hides the others.
        TickChecker();
      
    }

    // Color Ball Script

    public void YellowBall()
    {
        // Save writes the choice to storage immediately, so it survives quitting before the scene
        // changes.
        PlayerPrefs.SetInt("BallStatus",1);
        PlayerPrefs.Save();

    }

    public void RedBall()
    {
        // The codes 2 to 5 come from these four methods, and the pink method writes 3 before the
        // blue method writes 4, matching TickChecker.
        PlayerPrefs.SetInt("BallStatus",2);
        PlayerPrefs.Save();
    }

    public void PinkBall()
    {
        PlayerPrefs.SetInt("BallStatus",3);
        PlayerPrefs.Save();
    }

    public void BlueBall()
    {
        PlayerPrefs.SetInt("BallStatus",4);
        PlayerPrefs.Save();
    }

    public void GreenBall()
    {
        PlayerPrefs.SetInt("BallStatus",5);
        PlayerPrefs.Save();
    }

    // End

    //Buy Ball Script

    public void onebuyBall()
    {
        

        // Writes only the selection code; nothing in this method checks ownership or cost.
        PlayerPrefs.SetInt("BallStatus",6);
        PlayerPrefs.Save();
    }

    public void twobuyBall()
    {
        PlayerPrefs.SetInt("BallStatus",7);
        PlayerPrefs.Save();
    }
    public void threebuyBall()
    {
        PlayerPrefs.SetInt("BallStatus",8);
        PlayerPrefs.Save();
    }
     public void fourbuyBall()
    {
        PlayerPrefs.SetInt("BallStatus",9);
        PlayerPrefs.Save();
    }
     public void fivebuyBall()
    {
        PlayerPrefs.SetInt("BallStatus",10);
        PlayerPrefs.Save();
    }
     public void sixbuyBall()
    {
        PlayerPrefs.SetInt("BallStatus",11);
        PlayerPrefs.Save();
    }
     public void sevenbuyBall()
    {
        PlayerPrefs.SetInt("BallStatus",12);
        PlayerPrefs.Save();
    }
     public void eightbuyBall()
    {
        PlayerPrefs.SetInt("BallStatus",13);
        PlayerPrefs.Save();
    }
     public void ninebuyBall()
    {
        PlayerPrefs.SetInt("BallStatus",14);
        PlayerPrefs.Save();
    }
     public void tenbuyBall()
    {
        PlayerPrefs.SetInt("BallStatus",15);
        PlayerPrefs.Save();
    }
     public void elevenbuyBall()
    {
        PlayerPrefs.SetInt("BallStatus",16);
        PlayerPrefs.Save();
    }
     public void twelvebuyBall()
    {
        PlayerPrefs.SetInt("BallStatus",17);
        PlayerPrefs.Save();
    }
    //end



    //SixChallengeBall
    public void highscoreOneBall()
    {
        // The high-score group uses codes 18 to 23 in order from one to six.
        PlayerPrefs.SetInt("BallStatus",18);
        PlayerPrefs.Save();
        
    }

    public void highscoreTwoBall()
    {
        PlayerPrefs.SetInt("BallStatus",19);
        PlayerPrefs.Save();
    }
    public void highscoreThreeBall()
    {
        PlayerPrefs.SetInt("BallStatus",20);
        PlayerPrefs.Save();
    }
     /// <summary>
     /// Writes 21, the code TickChecker maps to highscorefourbutontick.
     /// </summary>
     public void highscoreFOurBall()
    {
        PlayerPrefs.SetInt("BallStatus",21);
        PlayerPrefs.Save();
    }
     public void highscoreFiveBall()
    {
        PlayerPrefs.SetInt("BallStatus",22);
        PlayerPrefs.Save();
    }
     public void highscoreSixBall()
    {
        PlayerPrefs.SetInt("BallStatus",23);
        PlayerPrefs.Save();
    }
    //End


    public void collectCrystalOneBall()
    {
        // The crystal group uses codes 24 to 26.
        PlayerPrefs.SetInt("BallStatus",24);
        PlayerPrefs.Save();
        
    }
    public void collectCrystalTwoBall()
    {
        PlayerPrefs.SetInt("BallStatus", 25);
        PlayerPrefs.Save();
        
    }

    public void collectCrystalThreeBall()
    {
        PlayerPrefs.SetInt("BallStatus", 26);
        PlayerPrefs.Save();
        
    }

    //challenge
    public void ChallengeOneBall()
    {
        // The challenge group uses codes 27 to 32 in order from one to six.
        PlayerPrefs.SetInt("BallStatus", 27);
        PlayerPrefs.Save();
    }
    public void ChallengeTwoBall()
    {
        PlayerPrefs.SetInt("BallStatus", 28);
        PlayerPrefs.Save();
    }
    public void ChallengeThreeBall()
    {
        PlayerPrefs.SetInt("BallStatus", 29);
        PlayerPrefs.Save();
    }
    public void ChallengeFourBall()
    {
        PlayerPrefs.SetInt("BallStatus", 30);
        PlayerPrefs.Save();
    }
    public void ChallengeFiveBall()
    {
        PlayerPrefs.SetInt("BallStatus", 31);
        PlayerPrefs.Save();
    }
    public void ChallengeSixBall()
    {
        PlayerPrefs.SetInt("BallStatus", 32);
        PlayerPrefs.Save();
    }
    


    //Tick

    private void TickChecker()
    {
        // All these tests are independent ifs on one value, so at most one matches; codes outside
        // 1 to 32, including 0, leave every tick as it was.
        if (tickchecker == 1 )
        {
            yellowbuttontick.SetActive(true);
        }
        
        if (tickchecker == 2 )
        {
            redbuttontick.SetActive(true);
        }
        if (tickchecker == 3)
        {
             pinkbuttontick.SetActive(true);
        }
         if (tickchecker == 4)
        {
            bluebuttontick.SetActive(true);
        }
        if (tickchecker == 5)
        {
            greenbuttontick.SetActive(true);
        }

        // Codes 6 to 17 light the buy-ball ticks from one to twelve.
        if (tickchecker == 6 )
        {
             onebuybuttontick.SetActive(true);
        }
        if (tickchecker == 7)
        {
             twobuybuttontick.SetActive(true);
        }
        if (tickchecker == 8)
        {
            threebuybuttontick.SetActive(true);
        }
         if (tickchecker == 9)
        {
            fourbuybuttontick.SetActive(true);
        }
        if (tickchecker == 10)
        {
            fivebuybuttontick.SetActive(true);
        }

         if (tickchecker == 11 )
        {
             sixbuybuttontick.SetActive(true);
        }
        if (tickchecker == 12)
        {
             sevenbuybuttontick.SetActive(true);
        }
        if (tickchecker == 13)
        {
            eightbuybuttontick.SetActive(true);
        }
         if (tickchecker == 14)
        {
            ninebuybuttontick.SetActive(true);
        }
        if (tickchecker == 15)
        {
            tenbuybuttontick.SetActive(true);
        }

         if (tickchecker == 16 )
        {
             elevenbuybuttontick.SetActive(true);
        }
          if (tickchecker == 17)
        {
             twelvebuybuttontick.SetActive(true);
        }
        

        // six Ball Highscore
         if (tickchecker == 18 )
        {
             // Codes 18 to 23 light the high-score ball ticks.
             highscoreOnebutontick.SetActive(true);
        }
        if (tickchecker == 19)
        {
             highscoretwobutontick.SetActive(true);
        }
        if (tickchecker == 20)
        {
             highscorethreebutontick.SetActive(true);
        }
         if (tickchecker == 21)
        {
             highscorefourbutontick.SetActive(true);
        }
        if (tickchecker == 22)
        {
            highscorefivebutontick.SetActive(true);
        }
        if (tickchecker == 23)
        {
            highscoresixbutontick.SetActive(true);
        }

        // End

        // collect Crystals

        if (tickchecker == 24 )
        {
             // Codes 24 to 26 light the crystal ball ticks.
             crystallCollectOnebutontick.SetActive(true);
        }
        if (tickchecker == 25)
        {
             crystallCollecttwobutontick.SetActive(true);
        }
        if (tickchecker == 26)
        {
             crystallCollectthreebutontick.SetActive(true);
        }

        // Codes 27 to 32 light the challenge ball ticks, which is the last group handled.
        if (tickchecker == 27 )
        {
             ChallengeBallOnebuttontick.SetActive(true);
        }
        if (tickchecker == 28)
        {
             ChallengeBallTwobuttontick.SetActive(true);
        }
        if (tickchecker == 29)
        {
             ChallengeBallThreebuttontick.SetActive(true);
        }
        if (tickchecker == 30)
        {
             ChallengeBallFourbuttontick.SetActive(true);
        }
         if (tickchecker == 31)
        {
            ChallengeBallFivebuttontick.SetActive(true);
        }
         if (tickchecker == 32)
        {
            ChallengeBallSixbuttontick.SetActive(true);
        }
    }
}
