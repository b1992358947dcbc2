/*
 * Moves the ball in a challenge scene: it goes forward at speed every frame, and the vertical and
 * horizontal input axes shift it up or down and sideways. A "playerout" trigger shrinks the ball
 * and its trail to zero, shows an effect and sets speed to 0, which shows the out panel and loads
 * "challenges" two seconds later. A "winner" trigger records the pass once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class playermovefordesktopchallengespecial : MonoBehaviour
{
    public GameObject challengePanel2;
    bool triger; public Rigidbody rb;
    public float speed = 5f;
    public float rotationSpeed = 50f;

    public GameObject effectobjecta;
    public GameObject trailssa;
    public GameObject playerOutPanel;

    float score;

    int difficultyLevel = 1;
    int maxDifficultyLevel = 10;
    int scoreToNextLevel = 10;

    private int crystallscoretwo;
    int countBoth;


    Transform playerTransforms;
    public float abcd;

    public float timer;
    public float timer2;

    bool trigerForWin;
    public GameObject wincollide;
    bool checkplayerwinonce = false;


    // Start is called before the first frame update
    void Start()
    {
        challengePanel2.SetActive(false);
        effectobjecta.SetActive(false);


        playerTransforms = GameObject.FindGameObjectWithTag("Player").transform;

    }

    // Update is called once per frame
    void Update()
    {
        // checkplayerwinonce is never reset here, so the win is handled once per scene load.
        if (checkplayerwinonce == false && trigerForWin == true)
        {

            timer2 += Time.deltaTime;
            checkplayerwinonce = true;
            Debug.Log("win");
            wincollide.SetActive(false);

            FindObjectOfType<AudioManager>().Play("playerOutSound");
            PlayerPrefs.SetInt("challengePass", 1);

            trigerForWin = false;

        }



        if (triger== true)
        {
            FindObjectOfType<AudioManager>().Play("playerOutSound");
          


            Debug.Log("playeroutTriger");


            // Speed 0 is the state the block below tests, so this is what leads to the out panel
            // and the scene change.
            speed = 0;
            GameObject.FindGameObjectWithTag("Player").transform.localScale = new Vector3(0, 0, 0);

            trailssa.transform.localScale = new Vector3(0, 0, 0);

            rb.constraints = RigidbodyConstraints.FreezePositionX;

            effectobjecta.SetActive(true);
            triger= false;

           
        }
        //forward movement player
        transform.Translate(0, 0, speed *Time.deltaTime);

       
        float yMove;
        float xMove;


        // The axes give -1 to 1, so the ball shifts up to speed units per second vertically and up
        // to rotationSpeed sideways, in its local space.
        yMove = Input.GetAxis("Vertical")* speed;
        xMove = Input.GetAxis("Horizontal")*rotationSpeed;

        yMove *= Time.deltaTime;
        xMove *= Time.deltaTime;



        transform.Translate(xMove, yMove, 0.0f);

        if(speed == 0)
        {
            playerOutPanel.SetActive(true);
            // Counts from the first frame at speed 0; at 60 fps the scene loads after about 120
            // frames.
            timer += Time.deltaTime;
            if(timer >= 2)
            {
                triger = false;
                changeLevel("challenges");
            }

            
        }



    }

    public void SetCrystalss()
    {
        countBoth = PlayerPrefs.GetInt("crystalss", 0);
        countBoth += crystallscoretwo;

        Debug.Log(countBoth);
        PlayerPrefs.SetInt("crystalss", countBoth);

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "playerout")
        {
            triger = true;
            Debug.Log("playerout");

        }

        if (other.gameObject.tag == "winner")
        {
            trigerForWin = true;
        }

     
    }

    public void changeLevel(string s)
    {
        SceneManager.LoadScene(s);
    }

}
