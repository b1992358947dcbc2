/*
 * Drives the ball in one challenge scene. Each frame it moves the ball forward along its local z
 * axis at a fixed speed, and sideways by the x drag of the first touch. Contacts tagged playerout,
 * winner and camstop set flags that Update acts on. On playerout, speed drops to zero, the
 * Player-tagged object is hidden and the out panel opens; unless the reward panel is open, the
 * challenges scene loads two seconds later. A ChBallRespawn preference of 1 restores the ball.
 * Reaching winner stores challengePassNine, shows effects and returns to challenges after three
 * seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class PlayerScriptChallengeNine : MonoBehaviour
{
    
    public GameObject MovingIntroAnimationObject;

    private bool triger;
    public Rigidbody rb;
    public GameObject effectobjecta;
    public GameObject playerOutPanel;
    float score;
    int crystallscoretwo;
    Transform playerTransforms;
    public float abcd;
    private int countBoth;
    /// <summary>
    /// Units of sideways movement per pixel of touch drag: a 100-pixel drag in one frame moves the
    /// ball 0.12 units along local x.
    /// </summary>
    private float rotationSpeedForAndroid = 0.0012f;
    private float timerforplayeroutpanel2waitsound;

    
    /// <summary>
    /// Forward speed in units per second, reset to 7 on respawn; exactly zero is what Update reads
    /// as the player being out.
    /// </summary>
    private float speed = 7f;
    public float rotationSpeed = 50f;
    private int difficultyLevel = 1;
    private int maxDifficultyLevel = 10;
    private int scoreToNextLevel = 10;
     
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
    /// Latch that lets the win handling run only once, even if winner contacts keep arriving.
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
    private bool camstop;

    /// <summary>
    /// Captured in Start so that respawn can undo the FreezePositionX applied on player out.
    /// </summary>
    private RigidbodyConstraints originalConstraints;
    private Vector3 pos;
    private Vector3 rotate;
    private Vector3 scale;

    public GameObject REwardADPanel;

    /// <summary>
    /// Saves the start position, scale and constraints that the respawn block restores, so it must
    /// run before any player-out change.
    /// </summary>
    private void Start()
    {
        pos = transform.position;
        scale = transform.localScale;
        rotate = new Vector3(0, 0, 0);
        originalConstraints = rb.constraints;
        effectobjecta.SetActive(false);
        playerTransforms = GameObject.FindGameObjectWithTag("Player").transform;
    }
    

    private void Update()
    {
        // While the out panel shows, the ball's audio drops to 0.15 volume and is paused after one
        // second; respawn zeroes this timer and plays the audio again.
        if (playerOutPanel.activeInHierarchy)
        {
            GetComponent<AudioSource>().volume = 0.15f;
            timerforplayeroutpanel2waitsound += Time.deltaTime;
            if (timerforplayeroutpanel2waitsound >= 1)
            {
                GetComponent<AudioSource>().Pause();
            }
        }

        // camstop stays true once set, so this block records camwinn and swaps the camera objects
        // on every later frame.
        if (camstop == true)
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

        // Runs in the first Update after a winner contact; setting the latch first and clearing
        // trigerForWin last keeps the effects and sound from repeating.
        if (checkplayerwinonce == false)
        {
            if (trigerForWin == true)
            {
                checkplayerwinonce = true;
                wincollideOne.SetActive(false);
                wincollideTwo.SetActive(false);
                wincollideThree.SetActive(false);
                FindObjectOfType<AudioManager>().Play("tadaFOrWIn");
                PlayerPrefs.SetInt("challengePassNine", 1);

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

        if (checkplayerwinonce == true)
        {
            timer2 += Time.deltaTime;
        }

        // timer2 only grows after the win, so this loads challenges about three seconds after it,
        // roughly 180 frames at 60 fps.
        if (timer2 >= 3)
        {
            SceneManager.LoadScene("challenges");
        }
        // triger is a one-frame pulse: the out sequence runs once, then speed 0 keeps the out
        // state alive for the blocks below.
        if (triger)
        {
            PlayerPrefs.SetInt("playerOutRew", 1);
            FindObjectOfType<AudioManager>().Play("playerOutSound");
            speed = 0;
            // Zero scale hides the Player-tagged object; the respawn block puts back this object's
            // scale saved in Start.
            GameObject.FindGameObjectWithTag("Player").transform.localScale = new Vector3(0, 0, 0);
            rb.constraints = RigidbodyConstraints.FreezePositionX;
            effectobjecta.SetActive(true);
            triger = false;
        }

        // Placed after the out handling and before the speed check, so a respawn seen in the same
        // frame restores speed before the out panel would be reopened; clearing the flag makes it
        // run once.
        if (PlayerPrefs.GetInt("ChBallRespawn") == 1)
        {
            // Only x and y return to the start values; z stays where it is, so a ball that started
            // at (0,1,0) and went out at z=40 resumes at (0,1,40).
            transform.position  = new Vector3(pos.x, pos.y, transform.position.z);
            transform.localScale = scale;
            transform.rotation = Quaternion.Euler(0, 0, 0);
            speed = 7;
            GetComponent<AudioSource>().volume = 0.3f;
            rb.constraints = originalConstraints;
            effectobjecta.SetActive(false);
            playerOutPanel.SetActive(false);
            PlayerPrefs.SetInt("ChBallRespawn", 0);
            timer = 0;
            timerforplayeroutpanel2waitsound = 0;
            GetComponent<AudioSource>().Play();
        }

        if (MovingIntroAnimationObject.activeInHierarchy == false && playerOutPanel.activeInHierarchy == false)
        {
            transform.Translate(0, 0, speed * Time.deltaTime);
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    var deltaMove = Input.GetTouch(0).deltaPosition;
                    transform.Translate(deltaMove.x * rotationSpeedForAndroid, 0, 0);
                }
            }
        }

        // While out, the panel is kept open and timer counts up. The timer keeps running while the
        // reward panel is open, so closing that panel after two seconds loads challenges on the
        // next frame.
        if (speed == 0)
        {
            playerOutPanel.SetActive(true);
            timer += Time.deltaTime;
            if (REwardADPanel.activeInHierarchy == false)
            {
                if (timer >= 2)
                {
                    triger = false;
                    changeLevel("challenges");
                }
            }

        }
    }
   

    /// <summary>
    /// Reads the stored crystalss total, which defaults to 0 when missing, adds crystallscoretwo
    /// and writes the sum back.
    /// </summary>
    public void SetCrystalss()
    {
        countBoth = PlayerPrefs.GetInt("crystalss", 0);
        countBoth += crystallscoretwo;
        PlayerPrefs.SetInt("crystalss", countBoth);
    }

    /// <summary>
    /// Only sets flags; Update acts on them on its next run, so all state changes happen in one
    /// place.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "playerout")
        {
            triger = true; //player out
        }

        if (other.gameObject.tag == "winner")
        {
            trigerForWin = true;
        }

        if (other.gameObject.tag == "camstop")
        {
            camstop = true;//camstop
        }

    }

    public void changeLevel(string s)
    {
        SceneManager.LoadScene(s);
    }

    /// <summary>
    /// Puts playerOutRew back to 0 when this object is destroyed, for example on a scene load, so
    /// the 1 set on player out does not stay stored.
    /// </summary>
    private void OnDestroy()
    {
        PlayerPrefs.SetInt("playerOutRew", 0);
    }
}
