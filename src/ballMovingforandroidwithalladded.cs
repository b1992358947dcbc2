/*
 * Moves the player ball forward every frame and steers it sideways toward the first touch on the
 * screen. Each 3 units of forward travel adds one point, and each score threshold raises the
 * difficulty level and the forward speed until a level cap is reached. OnTriggerEnter only sets a
 * player-out flag or counts a crystal. The next Update acts on the flag once: it stops and hides
 * the ball, adds this run's crystals to the saved total, saves a new high score and shows the
 * end-of-run UI.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class ballMovingforandroidwithalladded : MonoBehaviour
{
    /// <summary>
    /// Written in Update from the current touch and read by MoveToFinger in the same frame.
    /// </summary>
    private float target_xpos;

    /// <summary>
    /// Half-width of the steering range: the left screen edge maps to -level_width and the right
    /// edge to +level_width.
    /// </summary>
    public float level_width = 1.74f;

    /// <summary>
    /// Lerp factor per second for sideways steering; at 0.01 and 60 fps each frame closes about
    /// 0.017% of the gap to the target.
    /// </summary>
    public float speed2 = 0.01f;
    /// <summary>
    /// Forward speed in units per second; SetSpeed replaces it with 5 plus the level, and
    /// player-out sets it to zero.
    /// </summary>
    public float speed = 5.0f;
    public float rotationSpeed = 50;

    public Rigidbody rb;
    public GameObject effectobjecta;
    public GameObject trailssa;
    public GameObject playerOutPanel;
    public GameObject textmespr;
    /// <summary>
    /// Set by OnTriggerEnter and cleared at the end of the player-out block, so that block runs
    /// once per hit.
    /// </summary>
    private bool triger ;
    private int difficultyLevel = 1;
    private int maxDifficultyLevel = 10;
    private float score;
    public TextMeshProUGUI scoreText;

    /// <summary>
    /// Doubles on each level-up: 10, 20, 40 and so on.
    /// </summary>
    private int scoreToNextLevel = 10;

    public TextMeshProUGUI crystallscore;
    private int crystallscoretwo;
    private Transform playerTransforms;
    public float abcd; // is used on distance travelled floating

    public TextMeshProUGUI highScore;

    public GameObject normalscoretext;
    public GameObject crystallcontainer;

    // For saving same crsystalls with previous
    private int countBoth;


    void Start()
    {
        
        effectobjecta.SetActive(false);
        textmespr.SetActive(true);
        // Getting high score with player tag
        playerTransforms = GameObject.FindGameObjectWithTag("Player").transform;
        highScore.text = PlayerPrefs.GetFloat("HighScore", 0).ToString();
    }

    // Update is called once per frame
    void Update()
    {
        // Grants at most one point per frame, even if the ball passed more than one 3-unit mark in
        // that frame.
        if (playerTransforms.position.z >= abcd)
        {
            abcd += 3;
            score++ ;
            scoreText.text = (int)score + "";

            // Code to Increase The Game Level
            if (score >= scoreToNextLevel)
            {
                LevelUp();
            }

        }


        if (triger) // if tigger for player out true
        {
            FindObjectOfType<AudioManager>().Play("playerOutSound");
            Debug.Log("playeroutTriger");
            speed = 0.0f; // to disable player movevment after playerout
            GameObject.FindGameObjectWithTag("Player").transform.localScale = new Vector3(0f, 0f, 0f);
            trailssa.transform.localScale = new Vector3(0f, 0f, 0f);
            rb.constraints = RigidbodyConstraints.FreezePositionZ; // restarict player 

                // Runs before triger is cleared so the run's crystals are added to the saved total
                // exactly once per player-out.
                SetCrystalss();

            effectobjecta.SetActive(true);
           
            // Compares against the stored value with a default of 0, so the first finished run
            // always sets a high score if it scored.
            if (score > PlayerPrefs.GetFloat("HighScore", 0))
            {
                PlayerPrefs.SetFloat("HighScore", score);
                highScore.text = score.ToString();
            }
           
             
                playerOutPanel.SetActive(true);

               
            
            normalscoretext.SetActive(true);
            crystallcontainer.SetActive(true);
            // for preventing trigger on player out
            triger = false;
        }



        // Code for Autoi forward movement

        transform.Translate(0, 0, speed * Time.deltaTime);


        // gettting touch of phone guncurs

        if (Input.touchCount > 0)
        {

            // Maps touch x to world x: a touch at 75% of the screen width gives (0.75 - 0.5) * 2 *
            // 1.74 = 0.87.
            target_xpos = (((float)Input.GetTouch(0).position.x / (float)Screen.width) - 0.5f) * 2.0f * level_width;

            MoveToFinger();

        }

    }

    private void MoveToFinger()
    {
        Vector3 newpos = transform.position;
        newpos.x = target_xpos;

        Debug.Log(newpos);


        // Moves only part of the way each frame, so the ball eases toward the finger instead of
        // jumping to it.
        transform.position = Vector3.Lerp(transform.position, newpos, speed2 * Time.deltaTime);
    } 

    /// <summary>
    /// Level 2 gives speed 7 and level 10 gives 15.
    /// </summary>
    public void SetSpeed(int modifier) 
    {
        speed = 5.0f + modifier;
    }

   public void SetCrystalss()
    {
        // Reads the stored total (0 if the key is missing), adds this run's count and writes it
        // back.
        countBoth = PlayerPrefs.GetInt("crystalss", 0);
        countBoth = crystallscoretwo + countBoth;
        Debug.Log(countBoth);
        PlayerPrefs.SetInt("crystalss", countBoth);
    }

    private void OnTriggerEnter(Collider other) // Collision
    {
        if (other.gameObject.tag == "playerout") // chcek for playerout true
        {
            triger = true;
            Debug.Log("playerout");
        }

        if (other.gameObject.tag == "crystalss") // collect crystalss
        {
            FindObjectOfType<AudioManager>().Play("crystalss");
            Debug.Log("crystallss");
            crystallscoretwo++;
            crystallscore.text = crystallscoretwo + "";
            Destroy(other.gameObject);
            
            
        }

    }

    /// <summary>
    /// Level k moves to k+1 at a score of 10 * 2^(k-1), so level 10 is reached at 2560; after that
    /// the early return leaves the threshold and speed unchanged.
    /// </summary>
    private void LevelUp()
    {
        
        if (difficultyLevel == maxDifficultyLevel)
        {
            return;
        }

        scoreToNextLevel *= 2; // 20
        difficultyLevel++; // 2
        SetSpeed(difficultyLevel);
    }

}
