/*
 * Runs one play session for the ball: forward motion, sideways drag from touch movement, distance
 * scoring with doubling level thresholds, crystal pickups and the player-out sequence. Movement
 * only runs while the intro, resume countdown, pause and second player-out panel objects are all
 * inactive. A player-out hit sets speed to zero. From then on, every frame keeps the second panel
 * on and shows the main panel after two seconds. Meanwhile the attached AudioSource is turned down
 * and then paused after one second. A PlayerPrefs flag is raised once the score comes within nine
 * of the stored high score, and OnDestroy clears it.
 */
using UnityEngine;
using TMPro;


public class ballMovingfordesktop : MonoBehaviour
{

    /// <summary>
    /// Read once at Start and never updated, so newHighscoreShower keeps comparing against the best
    /// score from before this run.
    /// </summary>
    private float oldHighscore;

    public float MovementSpeed;
    private Vector3 pos;

    public Rigidbody rb;
    public GameObject effectobjecta;
    public GameObject trailssa;
    public GameObject playerOutPanel;
    public GameObject pausePanel;
    public GameObject maincanvas;
    public float timerFordelayIPLayerOutPanelvisible;
     public GameObject textmespr;
    private bool triger ;
    private float speed = 7.0f;
    public float rotationSpeed = 50;
    private int difficultyLevel = 1;
    /// <summary>
    /// With thresholds doubling from 10, level 14 is reached at a score of 40960.
    /// </summary>
    private int maxDifficultyLevel = 14;
    private float score;
    public TextMeshProUGUI scoreText;
    public TextMeshProUGUI scoreText2;


    private int scoreToNextLevel = 10;

     public TextMeshProUGUI crystallscore;
    private int crystallscoretwo;

    private Transform playerTransforms;
    public float abcd; // is used on distance travelled floating

    public TextMeshProUGUI highScore;

    public GameObject normalscoretext;
    public GameObject crystallcontainer;

    
    /// <summary>
    /// Converts touch drag pixels to world x: a 100-pixel drag moves the ball 0.23 units.
    /// </summary>
    private float rotationSpeedForAndroid = 0.0023f;

    public GameObject MovingIntroAnimationObject;
    public GameObject CountForResumeAfterPauseAnimationObject;



    // For saving same crsystalls with previous
    private int countBoth;

    // Sound in out 

    private bool soundOnoroff;

    /// <summary>
    /// Counts time since speed reached zero; the main player-out panel appears once it passes 2
    /// seconds.
    /// </summary>
    private float timerForPlayerOUtpanlWaitActive;
    public GameObject playerOutPanel2;
  
     /// <summary>
     /// Counts time while the second panel is active; background audio is paused once it reaches 1
     /// second.
     /// </summary>
     private float timerforplayeroutpanel2waitsound;

    public GameObject audioManagerdisactive;

     /// <summary>
     /// Set on a pickup in OnTriggerEnter; the next Update adds one crystal and clears it.
     /// </summary>
     private bool trigerforCrystal;

    /// <summary>
    /// Volume at Start, restored by SoundOoN after the resume countdown.
    /// </summary>
    private float musicVolume;

     
    void Start()
    {
        oldHighscore =PlayerPrefs.GetFloat("HighScore");
        effectobjecta.SetActive(false);
        textmespr.SetActive(true);
        playerTransforms = GameObject.FindGameObjectWithTag("Player").transform;
        highScore.text = PlayerPrefs.GetFloat("HighScore", 0).ToString();
        trigerforCrystal = false;
        musicVolume = gameObject.GetComponent<AudioSource>().volume;
     
    }

    // Update is called once per frame
    void Update()
    {

        // Runs every frame while the panel is active; the volume is set to 0.15 at once and
        // playback is paused from the first frame past one second.
        if (playerOutPanel2.activeInHierarchy) // if playerout panel enable decrease the sound.
        {
            gameObject.GetComponent<AudioSource>().volume = 0.15f;
            timerforplayeroutpanel2waitsound += Time.deltaTime;
            if (timerforplayeroutpanel2waitsound >= 1)
            {
                gameObject.GetComponent<AudioSource>().Pause();
            }
        }
        

        // soundOnoroff remembers that the countdown lowered the volume, so SoundOoN runs exactly
        // once, on the first frame after the countdown ends.
        if (CountForResumeAfterPauseAnimationObject.activeInHierarchy) // if resume count animation play stop back ground sound
        {
            gameObject.GetComponent<AudioSource>().volume = 0.15f;
            soundOnoroff = true;
           
        }
         else
        {
            if (soundOnoroff)
            {
                SoundOoN();
                soundOnoroff = false;
            }
            
        }


        // One point per 3 units of z, at most one per frame; both the in-game and the player-out
        // score labels are updated.
        if (playerTransforms.position.z >= abcd)
        {
            abcd += 3;
            score++;
            scoreText.text = (int)score + "";
            scoreText2.text = (int)score + ""; // for playerout panel

           
            // Code to Increase The Game Level
            if (score >= scoreToNextLevel)
            {
                LevelUp();
            }

        }

        newHighscoreShower();


        if (triger) // if tigger for player out true
        {
            // Once speed is zero the second panel is switched on, so a later player-out hit does
            // not replay the sound.
            if (!playerOutPanel2.activeInHierarchy)
            {
                FindObjectOfType<AudioManager>().Play("playerOutSound"); //Play sound for playerout if the playeroutpanel2 will be off
            }
           
            speed = 0.0f; // to disable player movevment after playerout
            GameObject.FindGameObjectWithTag("Player").transform.localScale = new Vector3(0f, 0f, 0f);
            trailssa.transform.localScale = new Vector3(0f, 0f, 0f);
            rb.constraints = RigidbodyConstraints.FreezePositionZ; // restarict player 

                // Runs before triger is cleared, so this run's crystals are added to the saved
                // total once per hit.
                SetCrystalss();

            effectobjecta.SetActive(true);
         
           if (score > PlayerPrefs.GetFloat("HighScore", 0))
            {
                PlayerPrefs.SetFloat("HighScore", score);
                highScore.text = score.ToString();
            }
           
 
            // Hides the in-game score and crystal counters once the run ends.
            normalscoretext.SetActive(false);
            crystallcontainer.SetActive(false);
            // for preventing trigger on player out
            triger = false;
        }



        // Forward motion and steering stop while any of these four objects is active, which
        // freezes the ball during intro, countdown, pause and player-out.
        if (!MovingIntroAnimationObject.activeInHierarchy && !CountForResumeAfterPauseAnimationObject.activeInHierarchy && !pausePanel.activeInHierarchy && !playerOutPanel2.activeInHierarchy)
        {
            // Code for Autoi forward movement

            transform.Translate(0, 0, speed * Time.deltaTime);
            
            // TouchPhase.Moved = On finger move on touch screen 

            if (Input.touchCount > 0)
            {
                // Only drags move the ball: a stationary touch has no Moved phase, and movement is
                // relative to the finger delta, not to its absolute position.
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    // Calculate the target position using the touch input
                    Vector2 touchDelta = Input.GetTouch(0).deltaPosition;

                    // Apply the rotation speed to the touch value
                    transform.Translate(touchDelta.x * rotationSpeedForAndroid, 0, 0);
                }

            }
        }


       

           // Enable the PlayerPos panel after the speed reached to zero
            if (speed == 0)
            {
                // In this class only the player-out step sets speed to zero, since SetSpeed is
                // called with levels of 2 or more and gives at least 9.
                playerOutPanel2.SetActive(true);
                timerForPlayerOUtpanlWaitActive += Time.deltaTime;

                // With the timer counting from the first zero-speed frame, the main panel shows
                // about two seconds after player-out.
                if (timerForPlayerOUtpanlWaitActive >= 2)
                {
                    playerOutPanel.SetActive(true);
                }

            }

           // Crystal for collect code execute for optimize!!!!!!!
           if (trigerforCrystal)
            {
                // The flag is cleared before counting, so each pickup frame adds one crystal.
                trigerforCrystal = false;
                crystallscoretwo = crystallscoretwo + 1;
                crystallscore.text = crystallscoretwo + "";
            }

    }

    /// <summary>
    /// Level 2 gives 9 and level 14 gives 21.
    /// </summary>
    public void SetSpeed(int modifier) 
    {
        speed = 7.0f + modifier;
    }

   public void SetCrystalss()
    {
        // GetInt without a default returns 0 when the key is missing, so the first run starts the
        // total at this run's count.
        countBoth = PlayerPrefs.GetInt("crystalss");
        countBoth = crystallscoretwo + countBoth;
        PlayerPrefs.SetInt("crystalss", countBoth);
    }

    private void OnTriggerEnter(Collider other) // Collision
    {
        if (other.gameObject.tag == "playerout") // chcek for playerout true
        {
            triger = true;
        }

        if (other.gameObject.tag == "crystalss") // collect crystalss
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            trigerforCrystal = true;
            Destroy(other.gameObject);        
        }
    }

    /// <summary>
    /// At the cap the early return leaves the threshold and speed unchanged, even though LevelUp
    /// keeps being called.
    /// </summary>
    private void LevelUp()
    {
        
        if (difficultyLevel == maxDifficultyLevel)
        {
            return;
        }

        scoreToNextLevel *= 2; // 20
        difficultyLevel++; // 2
        GetComponent<ballMovingfordesktop>().SetSpeed(difficultyLevel);
    }

    void SoundOoN()
    {
        gameObject.GetComponent<AudioSource>().volume = musicVolume;
        gameObject.GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Sets the flag while the score is within nine of the old best: with an old best of 50 it is
    /// set from a score of 42 on, and it is not reset to 0 during the run.
    /// </summary>
    private void newHighscoreShower()
    {
        if (score+9 > oldHighscore)
        {
            PlayerPrefs.SetInt("newHighscoreWordShow",1);
        }
    }
    
    /// <summary>
    /// Clears the flag so the next scene load starts without it.
    /// </summary>
    private void OnDestroy() {
        PlayerPrefs.SetInt("newHighscoreWordShow", 0);
    }

}
