/*
 * Adds a time-based score, shows it as a whole number, and raises a difficulty level that
 * multiplies the scoring rate and is passed to SetSpeed.
 */
using UnityEngine;
using TMPro;

public class scorescript : MonoBehaviour
{
    float score;
    public TextMeshProUGUI scoreText;

    int difficultyLevel = 1;
    int maxDifficultyLevel = 10;
    int scoreToNextLevel = 10;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (score >= scoreToNextLevel)
        {
            LevelUp();
        }



        score+= Time.deltaTime * difficultyLevel;
        scoreText.text = ((int)score).ToString();

    }

    void LevelUp()
    {
        if(difficultyLevel == maxDifficultyLevel)
        {
            return;
        }
        // Each level doubles the threshold, so levels 2, 3 and 4 begin at scores 10, 20 and 40,
        // and level 10 at 2560.
        scoreToNextLevel *= 2;
        difficultyLevel++;

        GetComponent<ballMovingfordesktop>().SetSpeed(difficultyLevel);
    }
}
