/*
 * Drives the player object in a challenge level: it moves forward each frame, slides sideways with
 * a one-finger touch drag, and reacts to trigger volumes by their tag. OnTriggerEnter mostly
 * raises flags (triger, trigerForWin, camstop) or zeroes speed, and Update acts on those flags in
 * the following frame. A speed of zero is the shared "out" signal: Update then shows the out panel
 * and, once two seconds pass with the reward ad panel hidden, loads the challenges scene.
 * PlayerPrefs keys carry state to and from other code, such as the ChBallRespawn request that
 * restores the start state saved in Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerScriptChallengeFour : MonoBehaviour
{
    /// <summary>
    /// While this object is active in the hierarchy, Update neither moves the player nor reads
    /// touch input.
    /// </summary>
    public GameObject MovingIntroAnimationObject;
    /// <summary>
    /// Scales the touch drag from screen pixels to local X units: a 100-pixel drag in one frame
    /// moves the player 0.023 units.
    /// </summary>
    private float rotationSpeedForAndroid = 0.0023f;
    /// <summary>
    /// Forward speed in units per second; setting it to 0 is how both the playerout and gemCheck
    /// paths stop the run, and the respawn path puts it back to 7.
    /// </summary>
    private float speed = 7f;
    public float rotationSpeed = 50f;
    /// <summary>
    /// One-frame flag raised by a "playerout" trigger and cleared by Update once the out sequence
    /// has run, so that sequence runs once per contact.
    /// </summary>
    private bool triger;
    public Rigidbody rb;
    public GameObject effectobjecta;
    public GameObject playerOutPanel;
    private float score;
    private int crystallscoretwo;
    private Transform playerTransforms;

    public float abcd;
    private int countBoth;
    /// <summary>
    /// Seconds the out panel has been visible; after one second the audio is paused, and a respawn
    /// resets it to 0.
    /// </summary>
    private float timerforplayeroutpanel2waitsound;

    /// <summary>
    /// Seconds since speed reached 0; the return to the challenges scene waits until it reaches 2.
    /// </summary>
    public float timer;
    /// <summary>
    /// Seconds since the win was handled; at 3 the challenges scene is loaded.
    /// </summary>
    public float timer2;

    private int difficultyLevel = 1;
    private int maxDifficultyLevel =10;
    private int scoreToNextLevel = 10;

     /// <summary>
     /// Set by a "winner" trigger and cleared once Update has run the win sequence.
     /// </summary>
     private bool trigerForWin;

    public GameObject wincollideOne;
    public GameObject wincollideTwo;
    public GameObject wincollideThree;

    public GameObject cameracollidrOne;
    public GameObject cameracollidrTwo;
    public GameObject cameracollidrThree;
    public GameObject cameracollidrFour;
    public GameObject cameracollidrFive;
    public GameObject cameracollidrSix;
    public GameObject camstopOne;
    public GameObject camstopTwo;
    public GameObject camstopThree;

    /// <summary>
    /// Latch that keeps the win sequence to a single run and starts timer2; nothing in this class
    /// clears it.
    /// </summary>
    private bool checkplayerwinonce;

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
    /// Latch set by a "camstop" trigger; it is never cleared here, so the camera block in Update
    /// repeats every frame after the first contact.
    /// </summary>
    private bool camstop;

    /// <summary>
    /// First of three parallel sets of gem indicators; the Nth entry of each set is hidden when the
    /// gem tagged "GemN" is collected.
    /// </summary>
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
    public GameObject checkGemsixteen;
    public GameObject checkGemSeventeen;
    public GameObject checkGemEighteen;
    public GameObject checkGemNineteen;
    public GameObject checkGemTwenty;
    public GameObject checkGemTwentyOne;
    public GameObject checkGemTwentyTwo;
    public GameObject checkGemTwentyThree;
    public GameObject checkGemTwentyFour;
    public GameObject checkGemTwentyFive;
    public GameObject checkGemTwentySix;
    public GameObject checkGemTwentySeven;
    public GameObject checkGemTwentyeight;
    public GameObject checkGemTwentynine;
    public GameObject checkGemThirty;
    public GameObject checkGemThirtyOne;
    public GameObject checkGemThirtyTwo;
    public GameObject checkGemThirtyThree;
    public GameObject checkGemThirtyFour;
    public GameObject checkGemThirtyFive;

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
    public GameObject checkGemsixteen2;
    public GameObject checkGemSeventeen2;
    public GameObject checkGemEighteen2;
    public GameObject checkGemNineteen2;
    public GameObject checkGemTwenty2;
    public GameObject checkGemTwentyOne2;
    public GameObject checkGemTwentyTwo2;
    public GameObject checkGemTwentyThree2;
    public GameObject checkGemTwentyFour2;
    public GameObject checkGemTwentyFive2;
    public GameObject checkGemTwentySix2;
    public GameObject checkGemTwentySeven2;
    public GameObject checkGemTwentyeight2;
    public GameObject checkGemTwentynine2;
    public GameObject checkGemThirty2;
    public GameObject checkGemThirtyOne2;
    public GameObject checkGemThirtyTwo2;
    public GameObject checkGemThirtyThree2;
    public GameObject checkGemThirtyFour2;
    public GameObject checkGemThirtyFive2;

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
    public GameObject checkGemsixteen3;
    public GameObject checkGemSeventeen3;
    public GameObject checkGemEighteen3;
    public GameObject checkGemNineteen3;
    public GameObject checkGemTwenty3;
    public GameObject checkGemTwentyOne3;
    public GameObject checkGemTwentyTwo3;
    public GameObject checkGemTwentyThree3;
    public GameObject checkGemTwentyFour3;
    public GameObject checkGemTwentyFive3;
    public GameObject checkGemTwentySix3;
    public GameObject checkGemTwentySeven3;
    public GameObject checkGemTwentyeight3;
    public GameObject checkGemTwentynine3;
    public GameObject checkGemThirty3;
    public GameObject checkGemThirtyOne3;
    public GameObject checkGemThirtyTwo3;
    public GameObject checkGemThirtyThree3;
    public GameObject checkGemThirtyFour3;
    public GameObject checkGemThirtyFive3;

    /// <summary>
    /// Captured in Start so a respawn can restore the constraints that the out sequence replaced
    /// with FreezePositionX.
    /// </summary>
    private RigidbodyConstraints originalConstraints;
    /// <summary>
    /// Start state saved for respawn; pos gives the X and Y to return to, while the current Z is
    /// kept.
    /// </summary>
    private Vector3 pos,rotate,scale;

    /// <summary>
    /// While this panel is active, Update does not load the challenges scene even after timer
    /// passes two seconds.
    /// </summary>
    public GameObject REwardADPanel;

    // Start is called before the first frame update
    void Start()
    {
        // These values must be captured before any frame runs, since the out sequence later
        // changes the scale and constraints that respawn restores.
        pos = transform.position;
        scale = transform.localScale;
        rotate = new Vector3(0, 0, 0);
        originalConstraints = rb.constraints;
        effectobjecta.SetActive(false);
        // Looks up the object tagged Player once here; the out sequence in Update repeats the tag
        // lookup on its own.
        playerTransforms = GameObject.FindGameObjectWithTag("Player").transform;
    }
    // Update is called once per frame
    void Update()
    {
        // When the out panel is visible the audio drops to 0.15 volume and, one second later, is
        // paused; respawn raises it to 0.3 and calls Play again.
        if(playerOutPanel.activeInHierarchy)
        {
          gameObject.GetComponent<AudioSource>().volume = 0.15f;
          timerforplayeroutpanel2waitsound += Time.deltaTime;
          if (timerforplayeroutpanel2waitsound >= 1f)
          {
            gameObject.GetComponent<AudioSource>().Pause();
          }
        }
        // Runs on every frame once camstop is set, so the camstop objects stay hidden and all six
        // camera colliders stay enabled.
        if(camstop)
        {
            PlayerPrefs.SetInt("camwinn",1);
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
    
        // The win sequence runs once: checkplayerwinonce blocks later passes even if another
        // "winner" trigger sets trigerForWin again.
        if (!checkplayerwinonce && trigerForWin)
        {
            checkplayerwinonce = true;
            wincollideOne.SetActive(false);
            wincollideTwo.SetActive(false);
            wincollideThree.SetActive(false);
            FindObjectOfType<AudioManager>().Play("tadaFOrWIn");
            // Saves the pass for this challenge to PlayerPrefs before the scene changes, so the
            // result outlives the scene load three seconds later.
            PlayerPrefs.SetInt("challengePassFour",1);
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

        // timer2 only grows after a win, so the three-second scene load below can only follow the
        // win sequence.
        if(checkplayerwinonce)
        {
            timer2 += Time.deltaTime;
        }
        if(timer2 >= 3f)
        {
            SceneManager.LoadScene("challenges");
        }

        // Out sequence: stops forward motion, shrinks the Player-tagged object to zero scale,
        // shows the effect object and sets playerOutRew. Assigning FreezePositionX replaces every
        // earlier constraint rather than adding to them.
        if(triger)
        {
            PlayerPrefs.SetInt("playerOutRew",1);
            FindObjectOfType<AudioManager>().Play("playerOutSound");
            speed = 0f;
            // Zero scale hides the player while the object stays alive, so a respawn can bring it
            // back by restoring the saved scale.
            GameObject.FindGameObjectWithTag("Player").transform.localScale = new Vector3(0,0,0);
            rb.constraints = RigidbodyConstraints.FreezePositionX;
            effectobjecta.SetActive(true);
            triger = false;
         }
        
        // Respawn request arrives through PlayerPrefs from other code; this block undoes the out
        // sequence and clears the key so it runs once per request. Example: with pos = (0, 1, 0)
        // and the player at z = 120, it lands at (0, 1, 120).
        if(PlayerPrefs.GetInt("ChBallRespawn") == 1)
        {
            transform.position = new Vector3(pos.x, pos.y,transform.position.z);
            transform.localScale = scale;
            transform.rotation = Quaternion.Euler(0,0,0);
            speed = 7f;
            gameObject.GetComponent<AudioSource>().volume = 0.3f;
            rb.constraints = originalConstraints;
            effectobjecta.SetActive(false);
            playerOutPanel.SetActive(false);
            PlayerPrefs.SetInt("ChBallRespawn",0);
            // Resetting both timers restarts the two-second return countdown and the one-second
            // audio pause for the next out.
            timer = 0;
            timerforplayeroutpanel2waitsound = 0;
          gameObject.GetComponent<AudioSource>().Play();
        }

        // Movement is skipped while the intro runs or the out panel is visible, so a stopped
        // player also stops taking drag input.
        if(!MovingIntroAnimationObject.activeInHierarchy && !playerOutPanel.activeInHierarchy)
        {
        // Translate uses local space here, so forward means the object's own Z; at speed 7 and 60
        // frames per second that is about 0.117 units per frame.
        transform.Translate(0,0,speed * Time.deltaTime);

        if(Input.touchCount >0)
        {
            // Only the first touch is read, and only in frames where it moved; its horizontal
            // pixel delta becomes a local X offset.
            if(Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;
                transform.Translate( touchDeltaPosition.x * rotationSpeedForAndroid,  0 ,  0);
            }
        }
        }

        // speed == 0 is checked every frame, so the panel stays shown and timer keeps growing
        // until a respawn sets speed back to 7. The panel shown here is also what triggers the
        // audio pause at the top of the next frame.
        if(speed == 0f)
        {
            playerOutPanel.SetActive(true);
            timer += Time.deltaTime;

        // The ad panel check comes first, so while it is visible the scene stays loaded however
        // long timer runs; once it closes with timer at 2 or more, the scene changes in that
        // frame.
        if(!REwardADPanel.activeInHierarchy && timer >= 2f)
        {
            triger = false;
            changeLevel("challenges");
        }

        }

    }

    /// <summary>
    /// Adds this component's crystallscoretwo to the running total stored under "crystalss",
    /// reading 0 when the key is absent. Example: stored 40 and crystallscoretwo 5 give 45.
    /// </summary>
    public void SetCrystalss()
    {
    countBoth = PlayerPrefs.GetInt("crystalss",0);
    countBoth += crystallscoretwo;
    PlayerPrefs.SetInt("crystalss",countBoth);
    }

    /// <summary>
    /// The tag checks are separate ifs, so each one is tested against the collider in turn; only
    /// the flags are set here, and Update acts on them in the next frame.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
    if(other.gameObject.tag == "playerout")
    {
        triger = true;
    }
    if(other.gameObject.tag == "winner")
    {
        trigerForWin = true;
    }
    if(other.gameObject.tag == "camstop")
    {
        camstop = true;
    }


    // Each "GemN" branch plays the pickup sound, destroys the touched gem and hides the matching
    // indicator in all three indicator sets; branches Gem1 to Gem35 follow the same shape.
    if(other.gameObject.tag == "Gem1")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemOne.SetActive(false);
        checkGemOne2.SetActive(false);
        checkGemOne3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem2")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemTwo.SetActive(false);
        checkGemTwo2.SetActive(false);
        checkGemTwo3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem3")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemThree.SetActive(false);
        checkGemThree2.SetActive(false);
        checkGemThree3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem4")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemFour.SetActive(false);
        checkGemFour2.SetActive(false);
        checkGemFour3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem5")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemFive.SetActive(false);
        checkGemFive2.SetActive(false);
        checkGemFive3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem6")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemSix.SetActive(false);
        checkGemSix2.SetActive(false);
        checkGemSix3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem7")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemSeven.SetActive(false);
        checkGemSeven2.SetActive(false);
        checkGemSeven3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem8")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemEight.SetActive(false);
        checkGemEight2.SetActive(false);
        checkGemEight3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem9")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemNine.SetActive(false);
        checkGemNine2.SetActive(false);
        checkGemNine3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem10")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemTen.SetActive(false);
        checkGemTen2.SetActive(false);
        checkGemTen3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem11")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemEleven.SetActive(false);
        checkGemEleven2.SetActive(false);
        checkGemEleven3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem12")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemTwelve.SetActive(false);
        checkGemTwelve2.SetActive(false);
        checkGemTwelve3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem13")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemThirteen.SetActive(false);
        checkGemThirteen2.SetActive(false);
        checkGemThirteen3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem14")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemFourteen.SetActive(false);
        checkGemFourteen2.SetActive(false);
        checkGemFourteen3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem15")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemFiftheen.SetActive(false);
        checkGemFiftheen2.SetActive(false);
        checkGemFiftheen3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem16")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemsixteen.SetActive(false);
        checkGemsixteen2.SetActive(false);
        checkGemsixteen3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem17")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemSeventeen.SetActive(false);
        checkGemSeventeen2.SetActive(false);
        checkGemSeventeen3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem18")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemEighteen.SetActive(false);
        checkGemEighteen2.SetActive(false);
        checkGemEighteen3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem19")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemNineteen.SetActive(false);
        checkGemNineteen2.SetActive(false);
        checkGemNineteen3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem20")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemTwenty.SetActive(false);
        checkGemTwenty2.SetActive(false);
        checkGemTwenty3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem21")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemTwentyOne.SetActive(false);
        checkGemTwentyOne2.SetActive(false);
        checkGemTwentyOne3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem22")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemTwentyTwo.SetActive(false);
        checkGemTwentyTwo2.SetActive(false);
        checkGemTwentyTwo3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem23")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemTwentyThree.SetActive(false);
        checkGemTwentyThree2.SetActive(false);
        checkGemTwentyThree3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem24")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemTwentyFour.SetActive(false);
        checkGemTwentyFour2.SetActive(false);
        checkGemTwentyFour3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem25")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemTwentyFive.SetActive(false);
        checkGemTwentyFive2.SetActive(false);
        checkGemTwentyFive3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem26")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemTwentySix.SetActive(false);
        checkGemTwentySix2.SetActive(false);
        checkGemTwentySix3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem27")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemTwentySeven.SetActive(false);
        checkGemTwentySeven2.SetActive(false);
        checkGemTwentySeven3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem28")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemTwentyeight.SetActive(false);
        checkGemTwentyeight2.SetActive(false);
        checkGemTwentyeight3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem29")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemTwentynine.SetActive(false);
        checkGemTwentynine2.SetActive(false);
        checkGemTwentynine3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem30")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemThirty.SetActive(false);
        checkGemThirty2.SetActive(false);
        checkGemThirty3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem31")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemThirtyOne.SetActive(false);
        checkGemThirtyOne2.SetActive(false);
        checkGemThirtyOne3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem32")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemThirtyTwo.SetActive(false);
        checkGemThirtyTwo2.SetActive(false);
        checkGemThirtyTwo3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem33")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemThirtyThree.SetActive(false);
        checkGemThirtyThree2.SetActive(false);
        checkGemThirtyThree3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem34")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemThirtyFour.SetActive(false);
        checkGemThirtyFour2.SetActive(false);
        checkGemThirtyFour3.SetActive(false);
    }
    if(other.gameObject.tag == "Gem35")
    {
       FindObjectOfType<AudioManager>().Play("crystalss");
        Destroy(other.gameObject);
        checkGemThirtyFive.SetActive(false);
        checkGemThirtyFive2.SetActive(false);
        checkGemThirtyFive3.SetActive(false);
    }

    // Unlike "playerout", this path only zeroes speed and sets playerOutRew: the player keeps its
    // scale and constraints, and the Update block for speed == 0 then shows the out panel and
    // starts the countdown.
    if(other.gameObject.tag == "gemCheck")
    {
       PlayerPrefs.SetInt("playerOutRew",1);
       speed = 0f;
       FindObjectOfType<AudioManager>().Play("playerOutSound");
    }
    }

/// <summary>
/// Loads the named scene; Update calls it with "challenges" when the out countdown ends.
/// </summary>
public void changeLevel(string s)
{
    SceneManager.LoadScene(s);
}
    /// <summary>
    /// Clears playerOutRew when this component is destroyed, which includes the scene loads started
    /// by changeLevel and by the win timer.
    /// </summary>
    void OnDestroy()
    {
        PlayerPrefs.SetInt("playerOutRew",0);
    }
}
