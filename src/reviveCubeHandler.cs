/*
 * Each frame, moves this object's z coordinate onto the z of one of 32 reference transforms and
 * keeps its x and y. The "BallStatus" PlayerPrefs value picks the reference and is read once in
 * Start. Values 1 to 5 pick yellow, target, pink, blue and green in that order. Values 6 to 17
 * pick the buy transforms, 18 to 23 the Highscore ones, 24 to 26 the CrystallCollect ones and 27
 * to 32 the Challenge ones. Any other value leaves the object where it is.
 */
using UnityEngine;

public class reviveCubeHandler : MonoBehaviour
{
    public Transform target;

    public Transform yellow;

    public Transform blue;

    public Transform pink;

    public Transform green;

    public Transform buyone;

    public Transform buytwo;

    public Transform buythree;

    public Transform buyfour;

    public Transform buyfive;

    public Transform buysix;

    public Transform buyseven;

    public Transform buyeight;

    public Transform buynine;

    public Transform buyten;

    public Transform buyeleven;

    public Transform buytwelve;

    public Transform HighscoreOne;

    public Transform HighscoreTwo;

    public Transform HighscoreThree;

    public Transform HighscoreFour;

    public Transform HighscoreFive;

    public Transform HighscoreSix;

    public Transform CrystallCollectOne;

    public Transform CrystallCollectTwo;

    public Transform CrystallCollectThree;

    public Transform ChallengeOne;
    public Transform ChallengeTwo;
    public Transform ChallengeThree;
    public Transform ChallengeFour;
    public Transform ChallengeFive;
    public Transform ChallengeSix;

    /// <summary>
    /// Cached once, so a change to "BallStatus" during the scene has no effect until the scene
    /// loads again.
    /// </summary>
    int ballstatus2;
    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 when the key is unset, and 0 matches no case below, so the object stays
        // put.
        ballstatus2 = PlayerPrefs.GetInt("BallStatus");
    }

    // Update is called once per frame
    void Update()
    {
        // Applied every frame, so the object follows its reference's z even when that reference
        // moves.
        transformSelector();
    }

    void transformSelector()
    {
        // Independent ifs on one value, so exactly one branch runs for any status from 1 to 32.
        if (ballstatus2 == 1)
        {
            // For example, status 1 with yellow at z = 12 moves the object from (3, 1, 0) to (3,
            // 1, 12).
            transform.position = new Vector3(transform.position.x, transform.position.y, yellow.position.z);
        }
        // Status 2 maps to target, not blue; the order here differs from the order of the fields.
        if (ballstatus2 == 2)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, target.position.z);
        }
        if (ballstatus2 == 3)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, pink.position.z);
        }
        if (ballstatus2 == 4)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, blue.position.z);
        }
        if (ballstatus2 == 5)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, green.position.z);
        }



        // Status n from 6 to 17 maps to the (n − 5)th buy transform; status 10 gives buyfive.
        if (ballstatus2 == 6)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyone.position.z);
        }
        if (ballstatus2 == 7)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buytwo.position.z);
        }
        if (ballstatus2 == 8)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buythree.position.z);
        }
        if (ballstatus2 == 9)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyfour.position.z);
        }
        if (ballstatus2 == 10)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyfive.position.z);
        }
        if (ballstatus2 == 11)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buysix.position.z);
        }
        if (ballstatus2 == 12)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyseven.position.z);
        }
        if (ballstatus2 == 13)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyeight.position.z);
        }
        if (ballstatus2 == 14)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buynine.position.z);
        }
        if (ballstatus2 == 15)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyten.position.z);
        }
        if (ballstatus2 == 16)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyeleven.position.z);
        }
        if (ballstatus2 == 17)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buytwelve.position.z);
        }



        // Status n from 18 to 23 maps to the (n − 17)th Highscore transform; status 20 gives
        // HighscoreThree.
        if (ballstatus2 == 18)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreOne.position.z);
        }
        if (ballstatus2 == 19)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreTwo.position.z);
        }
        if (ballstatus2 == 20)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreThree.position.z);
        }
        if (ballstatus2 == 21)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreFour.position.z);
        }
        if (ballstatus2 == 22)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreFive.position.z);
        }
        if (ballstatus2 == 23)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreSix.position.z);
        }




        // Status n from 24 to 26 maps to the (n − 23)th CrystallCollect transform; status 25 gives
        // CrystallCollectTwo.
        if (ballstatus2 == 24)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, CrystallCollectOne.position.z);
        }
        if (ballstatus2 == 25)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, CrystallCollectTwo.position.z);
        }
        if (ballstatus2 == 26)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, CrystallCollectThree.position.z);
        }



        // Status n from 27 to 32 maps to the (n − 26)th Challenge transform; status 30 gives
        // ChallengeFour.
        if (ballstatus2 == 27)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeOne.position.z);
        }
        if (ballstatus2 == 28)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeTwo.position.z);
        }
        if (ballstatus2 == 29)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeThree.position.z);
        }
        if (ballstatus2 == 30)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeFour.position.z);
        }
        if (ballstatus2 == 31)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeFive.position.z);
        }
        if (ballstatus2 == 32)
        {
            // Only the transform chosen by the current status is read, so the others can stay
            // unassigned without effect.
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeSix.position.z);
        }

    }
}
