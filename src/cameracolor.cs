/*
 * Moves the camera along z to follow whichever ball transform the saved BallStatus code selects,
 * and switches to the challenges scene after the camera touches a camwin trigger. Start loads the
 * code once. Each LateUpdate then either follows the chosen transform or, once the trigger has
 * fired, holds still and counts toward the scene load. The triger flag is the only link between
 * the collision callback and the per-frame logic.
 */
using UnityEngine;

public class cameracolor : MonoBehaviour
{
    public Transform target;
    /// <summary>
    /// Follow targets chosen by BallStatus. Only the transform picked by the loaded code is read,
    /// but it is read every frame, so that one must be assigned in the inspector.
    /// </summary>
    public Transform yellow, blue, pink, green,buyone, buytwo, buythree, buyfour, buyfive, buysix, buyseven, buyeight, buynine, buyten, buyeleven, buytwelve,HighscoreOne, HighscoreTwo,
        HighscoreThree, HighscoreFour, HighscoreFive, HighscoreSix, CrystallCollectOne, CrystallCollectTwo, CrystallCollectThree, ChallengeOne, ChallengeTwo, ChallengeThree, ChallengeFour, ChallengeFive, ChallengeSix;
    /// <summary>
    /// BallStatus as loaded in Start; a value saved later in the scene is not picked up by this
    /// component.
    /// </summary>
    private int ballstatus2;
    public GameObject challengePanel;
    /// <summary>
    /// Set by the camwin trigger and never cleared, so once set the camera stops following for the
    /// rest of the scene.
    /// </summary>
    private bool triger;
    /// <summary>
    /// Seconds since the trigger fired, counted toward the two-second scene switch.
    /// </summary>
    private float timer3;
    // Start is called before the first frame update
    void Start()
    {
        ballstatus2 = PlayerPrefs.GetInt("BallStatus");

    }

    // Update is called once per frame
    void LateUpdate()
    {
        // LateUpdate runs after objects have moved in Update, so the camera uses each target's
        // position for the current frame. While triggered, transformSelector is skipped and the
        // camera keeps its position.
        if (triger)
        {
            timer3 += Time.deltaTime;
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z); ;
            // After 2 seconds the "challenges" scene loads. Until the scene actually changes, this
            // branch keeps running each frame.
            if (timer3 >= 2)
            {
                UnityEngine.SceneManagement.SceneManager.LoadScene("challenges");
            }
        }
        else
        {
            transformSelector();
        }

    }

    private void OnTriggerEnter(Collider other)
    {
        // Only a collider tagged camwin starts the countdown; other contacts are ignored.
        if (other.gameObject.tag == "camwin")
        {
            triger = true;
        }

    }

    /// <summary>
    /// Keeps the camera 2.413 units below the chosen target on z while x and y stay unchanged.
    /// Example: a target at z 10 puts the camera at z 7.587. The codes are distinct, so at most one
    /// branch applies. Any other value, including 0 from a missing key, leaves the camera where it
    /// is.
    /// </summary>
    void transformSelector()
    {
        // Code map: 1 yellow, 2 target, 3 pink, 4 blue, 5 green, 6 to 17 buyone to buytwelve, 18
        // to 23 HighscoreOne to Six, 24 to 26 CrystallCollectOne to Three, 27 to 32 ChallengeOne
        // to Six.
        if (ballstatus2 == 1)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, yellow.position.z - 2.413f);

        }
        if (ballstatus2 == 2)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, target.position.z - 2.413f);

        }
        if (ballstatus2 == 3)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, pink.position.z - 2.413f);

        }
        if (ballstatus2 == 4)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, blue.position.z - 2.413f);

        }
        if (ballstatus2 == 5)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, green.position.z - 2.413f);

        }
        //on checking purchase state
        if (ballstatus2 == 6)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyone.position.z - 2.413f);

        }
        if (ballstatus2 == 7 )
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buytwo.position.z - 2.413f);

        }
        if (ballstatus2 == 8 )
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buythree.position.z - 2.413f);

        }
        if (ballstatus2 == 9)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyfour.position.z - 2.413f);

        }
        if (ballstatus2 == 10 )
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyfive.position.z - 2.413f);

        }
        if (ballstatus2 == 11 )
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buysix.position.z - 2.413f);

        }
        if (ballstatus2 == 12 )
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyseven.position.z - 2.413f);

        }
        if (ballstatus2 == 13 )
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyeight.position.z - 2.413f);

        }
        if (ballstatus2 == 14 )
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buynine.position.z - 2.413f);

        }
        if (ballstatus2 == 15)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyten.position.z - 2.413f);

        }
        if (ballstatus2 == 16 )
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buyeleven.position.z - 2.413f);

        }
        if (ballstatus2 == 17 )
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, buytwelve.position.z - 2.413f);

        }
        if (ballstatus2 == 18)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreOne.position.z - 2.413f);

        }
        if (ballstatus2 == 19)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreTwo.position.z - 2.413f);

        }
        if (ballstatus2 == 20)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreThree.position.z - 2.413f);

        }
        if (ballstatus2 == 21)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreFour.position.z - 2.413f);

        }
        if (ballstatus2 == 22)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreFive.position.z - 2.413f);

        }
        if (ballstatus2 == 23)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, HighscoreSix.position.z - 2.413f);

        }
        if (ballstatus2 == 24)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, CrystallCollectOne.position.z - 2.413f);

        }
        if (ballstatus2 == 25)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, CrystallCollectTwo.position.z - 2.413f);

        }
        if (ballstatus2 == 26)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, CrystallCollectThree.position.z - 2.413f);

        }
        if (ballstatus2 == 27)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeOne.position.z - 2.413f);

        }
        if (ballstatus2 == 28)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeTwo.position.z - 2.413f);

        }
        if (ballstatus2 == 29)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeThree.position.z - 2.413f);

        }
        if (ballstatus2 == 30)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeFour.position.z - 2.413f);

        }
        if (ballstatus2 == 31)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeFive.position.z - 2.413f);

        }
        if (ballstatus2 == 32)
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, ChallengeSix.position.z - 2.413f);

        }
    }

    
}
