/*
 * Moves this object along z to match one of thirty-two reference Transforms, chosen by the
 * BallStatus integer in PlayerPrefs, unless newHighscoreWordShow is 1. In that case the position
 * is left alone, and newHighscoreModelword is shown once animintro is no longer active in the
 * hierarchy. BallStatus is read once in Start, while newHighscoreWordShow is polled every Update,
 * so the mode can change mid-scene but the chosen reference cannot. Only z is taken from the
 * reference; x and y stay wherever the object already is.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using Mono.Data.Sqlite;



public class NewHighSCore : MonoBehaviour {

    /// <summary>
    /// Cached BallStatus value; it is 0 when the key has never been saved, and 0 matches no branch
    /// of transformSelector.
    /// </summary>
    private int ballstatus2;

    /// <summary>
    /// Reference points whose z positions mark each selectable slot. Only the one picked by
    /// ballstatus2 is dereferenced, and that one must be assigned.
    /// </summary>
    public Transform target, yellow, blue, pink, green, buyone, buytwo, buythree, buyfour, buyfive, buysix, buyseven, buyeight, buynine, buyten, buyeleven, buytwelve, HighscoreOne, HighscoreTwo, HighscoreThree, HighscoreFour, HighscoreFive, HighscoreSix, CrystallCollectOne, CrystallCollectTwo, CrystallCollectThree, ChallengeOne, ChallengeTwo, ChallengeThree, ChallengeFour, ChallengeFive, ChallengeSix;
    /// <summary>
    /// Shown in the newHighscoreWordShow mode once animintro is inactive; this script never hides
    /// it again.
    /// </summary>
    public GameObject newHighscoreModelword;
    public GameObject animintro;

    void Start()
    {
        ballstatus2 = PlayerPrefs.GetInt("BallStatus");
    }

    /// <summary>
    /// Each frame either waits on animintro to reveal the word object or reapplies the z of the
    /// selected reference. Reapplying it also pulls the object back if something else moved it
    /// along z.
    /// </summary>
    void Update()
    {
        if(PlayerPrefs.GetInt("newHighscoreWordShow") == 1)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
            // activeInHierarchy is false when animintro or any of its parents is inactive, so the
            // word appears as soon as either is switched off.
            if(!animintro.activeInHierarchy)
            {
                newHighscoreModelword.SetActive(true);
            }
        }
        else
        {
            transformSelector();
        }
        
    }



    /// <summary>
    /// Maps ballstatus2 to a reference as 1 yellow, 2 target, 3 pink, 4 blue, 5 green, which
    /// differs from the declaration order of the fields. The codes are distinct, so at most one
    /// block runs, and any value outside 1 to 32 leaves the position untouched.
    /// </summary>
    private void transformSelector()
    {
        //yellow skin
        if (ballstatus2 == 1)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, yellow.position.z);
        }

        //target skin
        if (ballstatus2 == 2)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, target.position.z);
        }

        //pink skin
        if (ballstatus2 == 3)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, pink.position.z);
        }

        //blue skin
        if (ballstatus2 == 4)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, blue.position.z);
        }

        //green skin
        if (ballstatus2 == 5)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, green.position.z);
        }

        //buyone skin
        if (ballstatus2 == 6)
        {
            // Codes 6 to 17 cover buyone to buytwelve in order, so the slot number is the code
            // minus 5; code 9 picks buyfour.
            transform.position = new Vector3(transform.position.x, transform.position.y, buyone.position.z);
        }

        //buytwo skin
        if (ballstatus2 == 7)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buytwo.position.z);
        }

        //buythree skin
        if (ballstatus2 == 8)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buythree.position.z);
        }

        //buyfour skin
        if (ballstatus2 == 9)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyfour.position.z);
        }

        //buyfive skin
        if (ballstatus2 == 10)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyfive.position.z);
        }

        //buysix skin
        if (ballstatus2 == 11)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buysix.position.z);
        }

        //buyseven skin
        if (ballstatus2 == 12)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyseven.position.z);
        }

        //buyeight skin
        if (ballstatus2 == 13)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyeight.position.z);
        }

        //buynine skin
        if (ballstatus2 == 14)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buynine.position.z);
        }

        //buyten skin
        if (ballstatus2 == 15)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyten.position.z);
        }

        //buyeleven skin
        if (ballstatus2 == 16)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyeleven.position.z);
        }

        //buytwelve skin
        if (ballstatus2 == 17)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buytwelve.position.z);
        }

        //HighscorenOne skin
        if (ballstatus2 == 18)
        {
            // Codes 18 to 23 cover HighscoreOne to HighscoreSix, so the slot is the code minus 17;
            // code 21 picks HighscoreFour.
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreOne.position.z);
        }

        //HighscoreTwo skin
        if (ballstatus2 == 19)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreTwo.position.z);
        }

        //HighscoreThree skin
        if (ballstatus2 == 20)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreThree.position.z);
        }

        //HighscoreFour skin
        if (ballstatus2 == 21)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreFour.position.z);
        }

        //HighscoreFive skin
        if (ballstatus2 == 22)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreFive.position.z);
        }

        //HighscoreSix skin
        if (ballstatus2 == 23)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreSix.position.z);
        }

        //CrystallCollectOne skin
        if (ballstatus2 == 24)
        {
            // Codes 24 to 26 cover CrystallCollectOne to CrystallCollectThree, so the slot is the
            // code minus 23.
            transform.position = new Vector3(transform.position.x, transform.position.y, CrystallCollectOne.position.z);
        }

        //CrystallCollectTwo skin
        if (ballstatus2 == 25)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, CrystallCollectTwo.position.z);
        }

        //CrystallCollectThree skin
        if (ballstatus2 == 26)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, CrystallCollectThree.position.z);
        }

        //ChallengeOne skin
        if (ballstatus2 == 27)
        {
            // Codes 27 to 32 cover ChallengeOne to ChallengeSix, so the slot is the code minus 26;
            // code 30 picks ChallengeFour.
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeOne.position.z);
        }

        //ChallengeTwo skin
        if (ballstatus2 == 28)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeTwo.position.z);
        }

        //ChallengeThree skin
        if (ballstatus2 == 29)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeThree.position.z);
        }
        
        //ChallengeFour skin
        if (ballstatus2 == 30)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeFour.position.z);
        }
        
        //ChallengeFive skin
        if (ballstatus2 == 31)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeFive.position.z);
        }

        //ChallengeSix skin
        if (ballstatus2 == 32)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeSix.position.z);
        }

    }
}
