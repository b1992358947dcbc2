/*
 * Makes this object track one of thirty-two transforms along world z, placing itself 1.6 units
 * further along z than the chosen one while keeping its own x and y. The choice comes from the
 * BallStatus integer in PlayerPrefs, read once in Start, so a change to that key shows only after
 * the component starts again. Each frame Update compares the status against every value from 1 to
 * 32 in separate checks; since the values are distinct, at most one assignment runs. Any status
 * outside that range, including 0 when the key is unset, leaves the position alone.
 */
using UnityEngine;

public class airtrailfolow : MonoBehaviour
{
    /// <summary>
    /// Cached copy of BallStatus; it is only assigned in Start, so it stays fixed for the
    /// component's lifetime.
    /// </summary>
    private int ballstatus;
    /// <summary>
    /// Followed for status 2; only the field matching the current status is dereferenced, so the
    /// others may stay unassigned without error.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Colour fields: yellow is status 1, pink 3, blue 4 and green 5, which differs from the order
    /// they are declared in.
    /// </summary>
    public Transform yellow;
    public Transform blue;
    public Transform pink;
    public Transform green;
    /// <summary>
    /// buyone through buytwelve serve statuses 6 to 17 in order.
    /// </summary>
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

    /// <summary>
    /// The Highscore fields serve statuses 18 to 23, the CrystallCollect fields 24 to 26 and the
    /// Challenge fields 27 to 32, each group in declaration order.
    /// </summary>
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
    void Start()
    {
        ballstatus = PlayerPrefs.GetInt("BallStatus");
    }
    /// <summary>
    /// Position is written directly each frame with no smoothing, so this object matches the
    /// followed z plus the offset as soon as that transform moves.
    /// </summary>
    void Update()
    {
        // Example: with status 1 and yellow at z = 10, this object moves to z = 11.6 and its x and
        // y are written back unchanged.
        if (ballstatus == 1)
        {
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, yellow.position.z + 1.6f);
        }
        if (ballstatus == 2)
        {
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, target.position.z + 1.6f);
        }
        if (ballstatus == 3)
        {
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, pink.position.z + 1.6f);
        }
        if (ballstatus == 4)
        {
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, blue.position.z + 1.6f);
        }
        if (ballstatus == 5)
        {
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, green.position.z + 1.6f);
        }
        // For statuses 6 to 17 the field used is the buy field numbered status minus 5; status 10,
        // for instance, follows buyfive.
        if (ballstatus == 6)
        {
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, buyone.position.z + 1.6f);
        }
        if (ballstatus == 7)
        {
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, buytwo.position.z + 1.6f);
        }
        if (ballstatus == 8)
        {
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, buythree.position.z + 1.6f);
        }
        if (ballstatus == 9)
        {
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, buyfour.position.z + 1.6f);
        }
        if (ballstatus == 10)
        {
          this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, buyfive.position.z + 1.6f);
        }
        if (ballstatus == 11)
        {
       
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, buysix.position.z + 1.6f);
        }
        if (ballstatus == 12)
        {
 
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, buyseven.position.z + 1.6f);
        }
        if (ballstatus == 13)
        {
       
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, buyeight.position.z + 1.6f);
        }
        if (ballstatus == 14)
        {
         
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, buynine.position.z + 1.6f);
        }
        if (ballstatus == 15)
        {
          
           this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, buyten.position.z + 1.6f);
        }
        if (ballstatus == 16)
        {
          
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, buyeleven.position.z + 1.6f);
        }

        if (ballstatus == 17)
        {
        
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, buytwelve.position.z + 1.6f);
        }

        // Statuses 18 to 23 use Highscore field number status minus 17, so status 20 follows
        // HighscoreThree.
        if (ballstatus == 18)
        {
        
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, HighscoreOne.position.z + 1.6f);
        }
        if (ballstatus == 19)
        {
        
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, HighscoreTwo.position.z + 1.6f);
        }
        if (ballstatus == 20)
        {
        
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, HighscoreThree.position.z + 1.6f);
        }
        if (ballstatus == 21)
        {
         
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, HighscoreFour.position.z + 1.6f);
        }
        if (ballstatus == 22)
        {
         
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, HighscoreFive.position.z + 1.6f);
        }
        if (ballstatus == 23)
        {
       
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, HighscoreSix.position.z + 1.6f);
        }
        // Statuses 24 to 26 use CrystallCollect field number status minus 23; status 25 follows
        // CrystallCollectTwo.
        if (ballstatus == 24)
        {
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, CrystallCollectOne.position.z + 1.6f);
        }
        if (ballstatus == 25)
        {
          
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, CrystallCollectTwo.position.z + 1.6f);
        }
        if (ballstatus == 26)
        {
           
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, CrystallCollectThree.position.z + 1.6f);
        }
        // Statuses 27 to 32 use Challenge field number status minus 26; status 30 follows
        // ChallengeFour, and 32 is the last value handled.
        if (ballstatus == 27)
        {
           
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, ChallengeOne.position.z + 1.6f);
        }
        if (ballstatus == 28)
        {
         
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, ChallengeTwo.position.z + 1.6f);
        }
        if (ballstatus == 29)
        {
           
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, ChallengeThree.position.z + 1.6f);
        }
        if (ballstatus == 30)
        {
           
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, ChallengeFour.position.z + 1.6f);
        }
        if (ballstatus == 31)
        {
           
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, ChallengeFive.position.z + 1.6f);
        }
        if (ballstatus == 32)
        {
         
            this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y, ChallengeSix.position.z + 1.6f);
        }
    }
}
