/*
 * Drives the ball in challenge ten. The ball moves forward by itself and slides sideways when the
 * player drags a finger. OnTriggerEnter only raises private flags, and Update acts on them on
 * later frames, so losing, winning and the camera switch all happen in Update. Losing sets speed
 * to zero; Update then shows the out panel and loads the challenges scene two seconds later,
 * unless the reward ad panel is showing. A respawn is requested through the ChBallRespawn
 * PlayerPrefs key and undoes the loss state. A win saves challengePassTen and loads the challenges
 * scene three seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class PlayerScriptChallengeTen : MonoBehaviour
{
  

    public GameObject MovingIntroAnimationObject;
    /// <summary>
    /// Set when a playerout trigger is entered and cleared as soon as Update has applied the loss,
    /// so each hit applies the loss effects once.
    /// </summary>
    private bool triger;
    public Rigidbody rb;
    public GameObject effectobjecta;

    public GameObject playerOutPanel;
  
    private float score = 0;
    private int crystallscoretwo;
    private Transform playerTransforms;
    public float abcd;
    int countBoth;
    /// <summary>
    /// Seconds the out panel has been visible. Respawn resets it, so the delay before the audio
    /// pauses starts again for the next loss.
    /// </summary>
    private float timerforplayeroutpanel2waitsound;
    public float timer;
    public float timer2;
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
    /// Latches true on the first win, so the celebration runs once. From then on it drives timer2.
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
    /// Nothing clears this once it is set, so the camera switch in Update repeats every frame after
    /// the camstop trigger.
    /// </summary>
    private bool camstop;

    /// <summary>
    /// Captured in Start and restored on respawn, because a loss replaces the rigidbody
    /// constraints.
    /// </summary>
    RigidbodyConstraints originalConstraints;
    Vector3 pos, rotate, scale;
    /// <summary>
    /// Converts the drag distance in pixels into sideways world units. A 100-pixel drag in one
    /// frame moves the ball 0.12 units.
    /// </summary>
    float rotationSpeedForAndroid = 0.0012f;
    public GameObject REwardADPanel;
    /// <summary>
    /// Forward speed. A value of zero also serves as the out state that Update checks near its end.
    /// </summary>
    float speed = 10f;
    public float rotationSpeed = 50f;
    int difficultyLevel = 1;
    int maxDifficultyLevel = 10;
    int scoreToNextLevel = 10;
    void Start()
    {
       
        // The start position and scale captured here are what a respawn restores.
        pos = transform.position;
       scale = transform.localScale;
        rotate = new Vector3(0f, 0f, 0f);
        originalConstraints = rb.constraints;
        effectobjecta.SetActive(false);
        playerTransforms = GameObject.FindGameObjectWithTag("Player").transform;
       
    }

    // Update is called once per frame
    void Update()
    {
        // Turns the ball's audio down while the player is out, then pauses it once the panel has
        // been up for a full second.
        if (playerOutPanel.activeInHierarchy)
        {
            gameObject.GetComponent<AudioSource>().volume = 0.15f;
            timerforplayeroutpanel2waitsound += Time.deltaTime;
            if (timerforplayeroutpanel2waitsound >= 1f)
            {
                gameObject.GetComponent<AudioSource>().Pause();
            }

        }

        if (camstop)
        {
            // Runs every frame after the flag is set: it rewrites camwinn, turns the three stop
            // objects off and turns the six camera colliders on.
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

        // The latch makes the sound, the saved pass key and the particle burst happen once, even
        // if winner triggers are entered again. The win colliders are also switched off here.
        if (!checkplayerwinonce && trigerForWin)
        {
            checkplayerwinonce = true;
            wincollideOne.SetActive(false);
            wincollideTwo.SetActive(false);
            wincollideThree.SetActive(false);
            FindObjectOfType<AudioManager>().Play("tadaFOrWIn");
            PlayerPrefs.SetInt("challengePassTen", 1);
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
        if (checkplayerwinonce)
        {
            timer2 += Time.deltaTime;
        }
        // After three seconds of timer2, about 180 frames at 60 fps, the game returns to the
        // challenges scene.
        if (timer2 >= 3f)
        {

            SceneManager.LoadScene("challenges");


        }

        

        // Applies a loss. It saves playerOutRew, stops forward motion and hides the Player-tagged
        // object by scaling it to zero. It then replaces all rigidbody constraints with a single
        // X-position freeze and shows the effect object.
        if (triger)
        {
            PlayerPrefs.SetInt("playerOutRew", 1);
            FindObjectOfType<AudioManager>().Play("playerOutSound");
            speed = 0f;
            GameObject.FindGameObjectWithTag("Player").transform.localScale = new Vector3(0f, 0f, 0f);
            rb.constraints = RigidbodyConstraints.FreezePositionX;
            effectobjecta.SetActive(true);
            triger = false;         

        }

        // The ball goes back to its start x and y but keeps its current z, so it resumes near
        // where it went out. Clearing the key makes this run once per request.
        if (PlayerPrefs.GetInt("ChBallRespawn") == 1)
        {

            transform.position = new Vector3(pos.x, pos.y,transform.position.z);
            transform.localScale = scale;
            transform.rotation = Quaternion.Euler(0f, 0f, 0f);
            speed = 10f;
            gameObject.GetComponent<AudioSource>().volume = 0.3f;
            rb.constraints = originalConstraints;
            effectobjecta.SetActive(false);
            playerOutPanel.SetActive(false);
            PlayerPrefs.SetInt("ChBallRespawn", 0);
            // Zeroing both timers restarts the two-second exit countdown and the one-second audio
            // pause delay for the next loss.
            timer = 0;
            timerforplayeroutpanel2waitsound = 0;
            gameObject.GetComponent<AudioSource>().Play();
        }

        


        // Movement runs only after the intro object is inactive and while no out panel is showing.
        if (!MovingIntroAnimationObject.activeInHierarchy && !playerOutPanel.activeInHierarchy )
        {
            transform.Translate(0, 0, speed * Time.deltaTime);

            // Only the first touch steers, and only on frames where it moved. The shift is along
            // the ball's local x axis.
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                   
                    Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;
                    transform.Translate(touchDeltaPosition.x * rotationSpeedForAndroid, 0, 0);
                    
                }
            }

           

        }

        // This runs after the movement block, so the panel shown here stops movement from the next
        // frame on.
        if (speed == 0)
        {
            playerOutPanel.SetActive(true);
            timer += Time.deltaTime;

            // While the reward ad panel is active the exit waits, which leaves time for a respawn
            // to restore speed and end this block.
            if (!REwardADPanel.activeInHierarchy && timer >= 2f)
            {
                triger = false;
                changeLevel("challenges");
            }
        }
        







    }

    public void SetCrystalss()
    {
        // Adds crystallscoretwo to the saved crystalss total, starting from 0 if the key does not
        // exist.
        countBoth = PlayerPrefs.GetInt("crystalss", 0);

        countBoth += crystallscoretwo;

        PlayerPrefs.SetInt("crystalss", countBoth);
    }
    private void OnTriggerEnter(Collider other)
    {
        // Each tag only raises a flag here; Update applies the effects.
        if (other.gameObject.tag == "playerout")
        {
            triger = true;
        }

        if (other.gameObject.tag == "winner")
        {
            trigerForWin = true;
        }
        if (other.gameObject.tag=="camstop")
        {
            camstop = true;
        }

    }

     

    /// <summary>
    /// Loads a scene by name. Update calls it for the timed exit after a loss.
    /// </summary>
    public void changeLevel(string s)
    {
        SceneManager.LoadScene(s);
    }

    void OnDestroy()
    {
        // Clears playerOutRew so a value saved by a loss does not outlive this ball, for example
        // across a scene change.
        PlayerPrefs.SetInt("playerOutRew", 0);
    }
}
