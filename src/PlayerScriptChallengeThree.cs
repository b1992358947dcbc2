/*
 * Drives the player in a challenge level that moves forward on its own. Update moves it along its
 * local Z axis and shifts it sideways with a one-finger touch drag. OnTriggerEnter records most
 * hits as flags that Update acts on in its next frame, but handles gem pickups on the spot. A
 * "playerout" or "gemCheck" hit sets speed to zero, which shows the out panel and returns to the
 * "challenges" scene after two seconds, unless the reward-ad panel is showing or a respawn request
 * arrives through PlayerPrefs. A "winner" hit runs the win effects once, stores the pass flag and
 * leaves for "challenges" three seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Every public GameObject and the Rigidbody must be assigned in the scene, since Update and
/// OnTriggerEnter call them with no null checks.
/// </summary>
public class PlayerScriptChallengeThree: MonoBehaviour
{
    public GameObject MovingIntroAnimationObject;
    /// <summary>
    /// Set by OnTriggerEnter on a "playerout" hit and cleared by Update once the player-out steps
    /// have run, so those steps happen once per hit.
    /// </summary>
    bool triger;
    public Rigidbody rb;
    public GameObject effectobjecta;
    public GameObject playerOutPanel;


    private float score = 0f;
    private int crystallscoretwo;

    private Transform playerTransforms;
    public float abcd;


    int countBoth;

    /// <summary>
    /// Seconds the out panel has been active; at 1.0 the audio source is paused, and respawn resets
    /// it to 0.
    /// </summary>
    float timerforplayeroutpanel2waitsound;


    /// <summary>
    /// Seconds since speed dropped to zero; at 2.0 the scene changes unless the reward-ad panel is
    /// active. Respawn resets it to 0.
    /// </summary>
    public float timer;

    /// <summary>
    /// Seconds since the win was handled; at 3 the "challenges" scene loads.
    /// </summary>
    public float timer2;

    /// <summary>
    /// Set on a "winner" hit and read only while checkplayerwinonce is still false.
    /// </summary>
    bool trigerForWin;
    public GameObject wincollideOne;
    public GameObject wincollideTwo;
     public GameObject wincollideThree;
    public GameObject cameracollidrOne;
    public GameObject cameracollidrTwo;
    public GameObject cameracollidrThree;
    public GameObject cameracollidrFour;
    public GameObject cameracollidrFive;
    public GameObject cameracollidrSix;

    /// <summary>
    /// Latches to true on the first win, so the win effects and the PlayerPrefs write run once; it
    /// also starts timer2 counting.
    /// </summary>
    bool checkplayerwinonce;

    public GameObject particleWinOne;
    public GameObject particleWinTwo;
    public GameObject particleWinThree;
    public GameObject particleWinFour;
    public GameObject particleWinFive;
    public GameObject particleWinSix;
    public GameObject particleWinSeven;
    public GameObject particleWinEight;
    public GameObject particleWinnine;
    public GameObject particleWinTen;
    public GameObject particleWineleven;
    public GameObject particleWintwelve;
    public GameObject particleWinthirteen;
    public GameObject particleWinfourteen;
    public GameObject particleWinfiftjheeen;
    public GameObject particleWinsixteen;
    public GameObject particleWineightenn;
    public GameObject particleWinninetenn;
    public GameObject particleWintwnety;
    public GameObject particleWintwentyOne;
    public GameObject particleWintwentytwo;
    public GameObject particleWintwentythree;
    public GameObject particleWintwentyfour;
    public GameObject particleWintwentyfive;

    /// <summary>
    /// Set on a "camstop" hit and never cleared in this class, so the block it guards in Update
    /// repeats every frame after that.
    /// </summary>
    bool camstop;

    public GameObject camstopOne;
    public GameObject camstopTwo;
    public GameObject camstopThree;
    public GameObject checkGemOne;
    public GameObject checkGemTwo;
    public GameObject checkGemThree;
    public GameObject checkGemFour;
    public GameObject checkGemFive;
    public GameObject checkGemSix;
    public GameObject checkGemSeven;
    public GameObject checkGemEight;
    public GameObject checkGemNine;
    public GameObject checkGemTen;
    public GameObject checkGemEleven;
    public GameObject checkGemTwelve;
    public GameObject checkGemThirteen;
    public GameObject checkGemFourteen;
    public GameObject checkGemFiftheen;


    public GameObject checkGemOne2;
    public GameObject checkGemTwo2;
    public GameObject checkGemThree2;
    public GameObject checkGemFour2;
    public GameObject checkGemFive2;
    public GameObject checkGemSix2;
    public GameObject checkGemSeven2;
    public GameObject checkGemEight2;
    public GameObject checkGemNine2;
    public GameObject checkGemTen2;
    public GameObject checkGemEleven2;
    public GameObject checkGemTwelve2;
    public GameObject checkGemThirteen2;
    public GameObject checkGemFourteen2;
    public GameObject checkGemFiftheen2;
    public GameObject checkGemOne3;
    public GameObject checkGemTwo3;
    public GameObject checkGemThree3;
    public GameObject checkGemFour3;
    public GameObject checkGemFive3;
    public GameObject checkGemSix3;
    public GameObject checkGemSeven3;
    public GameObject checkGemEight3;
    public GameObject checkGemNine3;
    public GameObject checkGemTen3;
    public GameObject checkGemEleven3;
    public GameObject checkGemTwelve3;
    public GameObject checkGemThirteen3;
    public GameObject checkGemFourteen3;
    public GameObject checkGemFiftheen3;



    /// <summary>
    /// Start values that the respawn block in Update puts back.
    /// </summary>
    private RigidbodyConstraints originalConstraints;
    private Vector3 pos, rotate, scale;

    public GameObject REwardADPanel;

    /// <summary>
    /// Units moved sideways per pixel of touch drag: a 100-pixel drag in one frame moves the player
    /// 0.23 units.
    /// </summary>
    private float rotationSpeedForAndroid = 0.0023f;
    /// <summary>
    /// Forward units per second. A value of 0 marks the player as out, and respawn sets it back to
    /// 7.
    /// </summary>
    float speed = 7;
    public float rotationSpeed = 50;
    int difficultyLevel = 1;
    int maxDifficultyLevel = 10;
    int scoreToNextLevel = 10;



    /// <summary>
    /// Records the start position, scale and Rigidbody constraints before anything changes them, so
    /// respawn can restore them. Also hides the out effect.
    /// </summary>
    void Start()
    {
        pos = transform.position;
        scale = transform.localScale;
        rotate = new Vector3(0, 0, 0);
        originalConstraints = rb.constraints;
        effectobjecta.SetActive(false);
        playerTransforms = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void Update()
    {

        // While the out panel shows, the music drops to 0.15 volume and is paused once 1 second
        // has built up; respawn sets it back to 0.3 and plays it again.
        if (playerOutPanel.activeInHierarchy)
        {
            gameObject.GetComponent<AudioSource>().volume = 0.15f;
            timerforplayeroutpanel2waitsound += Time.deltaTime;
            if (timerforplayeroutpanel2waitsound >= 1.0f)
            {
                gameObject.GetComponent<AudioSource>().Pause();
            }
        }

        // Once camstop is set, this writes camwinn=1, hides the camstop objects and shows the six
        // camera colliders on every frame.
        if (camstop)
        {
            PlayerPrefs.SetInt("camwinn", 1);
            camstopOne.SetActive(false);
            camstopTwo.SetActive(false);
            camstopThree.SetActive(false);

            cameracollidrOne.SetActive(true);
            cameracollidrTwo.SetActive(true);
            cameracollidrThree.SetActive(true);
            cameracollidrFour.SetActive(true);
            cameracollidrFive.SetActive(true);
            cameracollidrSix.SetActive(true);

        }

        // The latch lets the win block run on a single frame, even if more "winner" triggers are
        // hit afterwards.
        if (!checkplayerwinonce)
        {
            if (trigerForWin)
            {
                checkplayerwinonce = true;
                wincollideOne.SetActive(false);
                wincollideTwo.SetActive(false);
                wincollideThree.SetActive(false);
                FindObjectOfType<AudioManager>().Play("tadaFOrWIn");
                // PlayerPrefs keeps this pass flag after the scene is left.
                PlayerPrefs.SetInt("challengePassThree", 1);
                particleWinOne.SetActive(true);
                particleWinTwo.SetActive(true);
                particleWinThree.SetActive(true);
                particleWinFour.SetActive(true);
                particleWinFive.SetActive(true);
                particleWinSix.SetActive(true);
                particleWinSeven.SetActive(true);
                particleWinEight.SetActive(true);
                particleWinnine.SetActive(true);
                particleWinTen.SetActive(true);
                particleWineleven.SetActive(true);
                particleWintwelve.SetActive(true);
                particleWinthirteen.SetActive(true);
                particleWinfourteen.SetActive(true);
                particleWinfiftjheeen.SetActive(true);
                particleWinsixteen.SetActive(true);
                particleWineightenn.SetActive(true);
                particleWinninetenn.SetActive(true);
                particleWintwnety.SetActive(true);
                particleWintwentyOne.SetActive(true);
                particleWintwentytwo.SetActive(true);
                particleWintwentythree.SetActive(true);
                particleWintwentyfour.SetActive(true);
                particleWintwentyfive.SetActive(true);
                trigerForWin = false;
            }


        }


        if (checkplayerwinonce)
        {
            timer2 += Time.deltaTime;
        }
        // timer2 only grows after a win, so this fires 3 seconds after it, about 180 frames at 60
        // fps.
        if (timer2 >= 3)
        {
            SceneManager.LoadScene("challenges");
        }

        // Player-out. Setting speed to 0 here lets the speed check further down show the out panel
        // in this same frame. The Player-tagged object is scaled to zero to hide it, and the
        // constraints are replaced with FreezePositionX alone until respawn restores
        // originalConstraints.
        if (triger)
        {
            PlayerPrefs.SetInt("playerOutRew", 1);
            FindObjectOfType<AudioManager>().Play("playerOutSound");
            speed = 0;
            GameObject.FindGameObjectWithTag("Player").transform.localScale = new Vector3(0, 0, 0);
            rb.constraints = RigidbodyConstraints.FreezePositionX;
            effectobjecta.SetActive(true);
            triger = false;
        }

        // A respawn request is written to PlayerPrefs from outside this class and cleared here, so
        // it is handled once. X and Y go back to their start values but Z keeps its current value,
        // so the player resumes where it went out. Because this runs before the speed check,
        // setting speed to 7 in the same frame cancels the pending scene change.
        if (PlayerPrefs.GetInt("ChBallRespawn") == 1)
        {
            transform.position = new Vector3(pos.x, pos.y, transform.position.z);
            transform.localScale = scale;
            transform.rotation = Quaternion.Euler(0, 0, 0);
            speed = 7;
            gameObject.GetComponent<AudioSource>().volume = 0.3f;
            rb.constraints = originalConstraints;
            effectobjecta.SetActive(false);
            playerOutPanel.SetActive(false);
            PlayerPrefs.SetInt("ChBallRespawn", 0);
            timer = 0;
            timerforplayeroutpanel2waitsound = 0;
            gameObject.GetComponent<AudioSource>().Play();
        }

        // Movement runs only when the intro animation and the out panel are both inactive.
        if ((MovingIntroAnimationObject.activeInHierarchy == false) && (playerOutPanel.activeInHierarchy == false))
        {
            // Scaled by frame time: at speed 7 and 60 fps this is about 0.117 units per frame.
            transform.Translate(0, 0, speed * Time.deltaTime);


            // Only the first touch is read, and only on frames where it moved.
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;

                    transform.Translate((touchDeltaPosition.x) * rotationSpeedForAndroid, 0, 0);
                }
            }

        }
        // Reached from a "playerout" hit and also from "gemCheck", which sets speed to 0 without
        // shrinking the player.
        if (speed == 0)
        {

           
            playerOutPanel.SetActive(true);

            timer += Time.deltaTime;
            // While the reward-ad panel is active, the timer keeps running but the scene does not
            // change. If the panel closes after 2 seconds and no respawn has come, the change
            // happens on the next frame.
            if (REwardADPanel.activeInHierarchy == false)
            {
                if (timer >= 2.0f)
                {
                    triger = false;
                    changeLevel("challenges");
                }

            }

        }

        
    }
    /// <summary>
    /// Reads the stored "crystalss" total (0 when the key is absent), adds crystallscoretwo and
    /// writes it back, so each call adds the amount again.
    /// </summary>
    public void SetCrystalss()
    {
        countBoth = PlayerPrefs.GetInt("crystalss", 0);
        countBoth += (crystallscoretwo);

        PlayerPrefs.SetInt("crystalss", countBoth);
      
    }

    /// <summary>
    /// Tags are tested with separate ifs, but a collider has one tag, so at most one branch matches
    /// per call.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "playerout")
        {
            triger = true;
           
        }

        if (other.gameObject.tag == "winner")
        {
            trigerForWin = true;
        }


        if (other.gameObject.tag == "camstop")
        {
            camstop = true;
        }

       
        // Each Gem tag plays the pickup sound, destroys the touched gem and hides the three
        // checkGem objects with the matching number.
        if (other.gameObject.tag == "Gem1")
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            Destroy(other.gameObject);
            checkGemOne.SetActive(false);
            checkGemOne2.SetActive(false);
            checkGemOne3.SetActive(false);

        }
        if (other.gameObject.tag == "Gem2")
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            Destroy(other.gameObject);
            checkGemTwo.SetActive(false);
            checkGemTwo2.SetActive(false);
            checkGemTwo3.SetActive(false);
        }

        if (other.gameObject.tag == "Gem3")
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            Destroy(other.gameObject);
            checkGemThree.SetActive(false);
            checkGemThree2.SetActive(false);
            checkGemThree3.SetActive(false);
        }
        if (other.gameObject.tag == "Gem4")
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            Destroy(other.gameObject);
            checkGemFour.SetActive(false);
            checkGemFour2.SetActive(false);
            checkGemFour3.SetActive(false);
        }
        if (other.gameObject.tag == "Gem5")
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            Destroy(other.gameObject);
            checkGemFive.SetActive(false);
            checkGemFive2.SetActive(false);
            checkGemFive3.SetActive(false);
        }
        if (other.gameObject.tag == "Gem6")
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            Destroy(other.gameObject);
            checkGemSix.SetActive(false);
            checkGemSix2.SetActive(false);
            checkGemSix3.SetActive(false);
        }
        if (other.gameObject.tag == "Gem7")
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            Destroy(other.gameObject);
            checkGemSeven.SetActive(false);
            checkGemSeven2.SetActive(false);
            checkGemSeven3.SetActive(false);
        }
        if (other.gameObject.tag == "Gem8")
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            Destroy(other.gameObject);
            checkGemEight.SetActive(false);
            checkGemEight2.SetActive(false);
            checkGemEight3.SetActive(false);
        }
        if (other.gameObject.tag == "Gem9")
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            Destroy(other.gameObject);
            checkGemNine.SetActive(false);
            checkGemNine2.SetActive(false);
            checkGemNine3.SetActive(false);
        }
        if (other.gameObject.tag == "Gem10")
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            Destroy(other.gameObject);
            checkGemTen.SetActive(false);
            checkGemTen2.SetActive(false);
            checkGemTen3.SetActive(false);
        }
        if (other.gameObject.tag == "Gem11")
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            Destroy(other.gameObject);
            checkGemEleven.SetActive(false);
            checkGemEleven2.SetActive(false);
            checkGemEleven3.SetActive(false);
        }
        if (other.gameObject.tag == "Gem12")
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            Destroy(other.gameObject);
            checkGemTwelve.SetActive(false);
            checkGemTwelve2.SetActive(false);
            checkGemTwelve3.SetActive(false);
        }
        if (other.gameObject.tag == "Gem13")
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            Destroy(other.gameObject);
            checkGemThirteen.SetActive(false);
            checkGemThirteen2.SetActive(false);
            checkGemThirteen3.SetActive(false);
        }
        if (other.gameObject.tag == "Gem14")
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            Destroy(other.gameObject);
            checkGemFourteen.SetActive(false);
            checkGemFourteen2.SetActive(false);
            checkGemFourteen3.SetActive(false);
        }
        if (other.gameObject.tag == "Gem15")
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            Destroy(other.gameObject);
            checkGemFiftheen.SetActive(false);
            checkGemFiftheen2.SetActive(false);
            checkGemFiftheen3.SetActive(false);
        }


        // Ends the run through the same speed-zero path as player-out, but the player keeps its
        // scale and constraints and the out effect stays hidden.
        if (other.gameObject.tag == "gemCheck")
        {
            PlayerPrefs.SetInt("playerOutRew", 1);
            speed = 0;
            FindObjectOfType<AudioManager>().Play("playerOutSound");
            Debug.Log("check");

        }




    }
    /// <summary>
    /// Loads the named scene; Update uses this to return to "challenges".
    /// </summary>
    public void changeLevel(string s)
    {

        SceneManager.LoadScene(s);

    }

    /// <summary>
    /// Clears playerOutRew when this object is destroyed, for example on a scene load, so the 1 set
    /// at player-out does not carry into the next scene.
    /// </summary>
    void OnDestroy()
    {
        PlayerPrefs.SetInt("playerOutRew", 0);
    }

}
