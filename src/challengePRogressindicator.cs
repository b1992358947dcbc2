/*
 * Counts newly passed challenges into the saved progress total once per scene load and shows that
 * total in a TextMeshPro label. Start reads fifteen pairs of PlayerPrefs keys, a pass flag and an
 * already-counted flag. For each challenge that is passed but not yet counted, it marks the
 * challenge counted and adds one to "savingProgressnumber". Because the counted flags persist,
 * each challenge raises the total at most once while its flag stays set. The ChallengeBall
 * unlockers in this document compare that same total against 5, 8 and 15.
 */
using UnityEngine;
using TMPro;
public class challengePRogressindicator : MonoBehaviour
{
    /// <summary>
    /// This label receives the final total at the end of Start; it must be assigned in the
    /// Inspector, because Start writes to it with no null check.
    /// </summary>
    public TextMeshProUGUI challengeProgressNumberMain;
    /// <summary>
    /// Each challenge has a pair of fields: PassChecked mirrors "challengePassX" and StatusUpdated
    /// mirrors "challengePassXUpdated". Both are snapshots taken once in Start and are not
    /// refreshed afterwards.
    /// </summary>
    int challengeOnePassChecked;
    int challengeOneStatusUpdated;

    int challengeTwoPassChecked;
    int challengeTwoStatusUpdated;

    int challengeThreePassChecked;
    int challengeThreeStatusUpdated;

    int challengeFourPassChecked;
    int challengeFourStatusUpdated;

    int challengeFivePassChecked;
    int challengeFiveStatusUpdated;

    int challengeSixPassChecked;
    int challengeSixStatusUpdated;


    int challengeSevenPassChecked;
    int challengeSevenStatusUpdated;

    int challengeEightPassChecked;
    int challengeEightStatusUpdated;

    int challengeNinePassChecked;
    int challengeNineStatusUpdated;

    int challengeTenPassChecked;
    int challengeTenStatusUpdated;

    int challengeElevenPassChecked;
    int challengeElevenStatusUpdated;

    int challengeTwelvePassChecked;
    int challengeTwelveStatusUpdated;


    int challengeThirteenPassChecked;
    int challengeThirteenStatusUpdated;


    int challengeFourteenPassChecked;
    int challengeFourteenStatusUpdated;

    int challengeFifteenPassChecked;
    int challengeFifteenStatusUpdated;

    /// <summary>
    /// This is scratch space for the read, increment and write of "savingProgressnumber"; each
    /// block reads the key again, so nothing carried over from an earlier block matters.
    /// </summary>
    int challengePRogressnumber;
    // Start is called before the first frame update
    void Start()
    {
        // All thirty flags are read before any block runs, so the blocks below test these
        // snapshots, not values they write themselves. A missing key reads as 0, which counts as
        // neither passed nor counted.
        challengeOnePassChecked = PlayerPrefs.GetInt("challengePassOne");
        challengeOneStatusUpdated = PlayerPrefs.GetInt("challengePassOneUpdated");

        challengeTwoPassChecked = PlayerPrefs.GetInt("challengePassTwo");
        challengeTwoStatusUpdated = PlayerPrefs.GetInt("challengePassTwoUpdated");

        challengeThreePassChecked = PlayerPrefs.GetInt("challengePassThree");
        challengeThreeStatusUpdated = PlayerPrefs.GetInt("challengePassThreeUpdated");


        challengeFourPassChecked = PlayerPrefs.GetInt("challengePassFour");
        challengeFourStatusUpdated = PlayerPrefs.GetInt("challengePassFourUpdated");


        challengeFivePassChecked = PlayerPrefs.GetInt("challengePassFive");
        challengeFiveStatusUpdated = PlayerPrefs.GetInt("challengePassFiveUpdated");

        challengeSixPassChecked = PlayerPrefs.GetInt("challengePassSix");
        challengeSixStatusUpdated = PlayerPrefs.GetInt("challengePassSixUpdated");

        challengeSevenPassChecked = PlayerPrefs.GetInt("challengePassSeven");
        challengeSevenStatusUpdated = PlayerPrefs.GetInt("challengePassSevenUpdated");

        challengeEightPassChecked = PlayerPrefs.GetInt("challengePassEight");
        challengeEightStatusUpdated = PlayerPrefs.GetInt("challengePassEightUpdated");


        challengeNinePassChecked = PlayerPrefs.GetInt("challengePassNine");
        challengeNineStatusUpdated = PlayerPrefs.GetInt("challengePassNineUpdated");


        challengeTenPassChecked = PlayerPrefs.GetInt("challengePassTen");
        challengeTenStatusUpdated = PlayerPrefs.GetInt("challengePassTenUpdated");


        challengeElevenPassChecked = PlayerPrefs.GetInt("challengePassEleven");
        challengeElevenStatusUpdated = PlayerPrefs.GetInt("challengePassElevenUpdated");


        challengeTwelvePassChecked = PlayerPrefs.GetInt("challengePassTwelve");
        challengeTwelveStatusUpdated = PlayerPrefs.GetInt("challengePassTwelveUpdated");

        challengeThirteenPassChecked = PlayerPrefs.GetInt("challengePassThirteen");
        challengeThirteenStatusUpdated = PlayerPrefs.GetInt("challengePassThirteenUpdated");

        challengeFourteenPassChecked = PlayerPrefs.GetInt("challengePassFourteen");
        challengeFourteenStatusUpdated = PlayerPrefs.GetInt("challengePassFourteenUpdated");


        challengeFifteenPassChecked = PlayerPrefs.GetInt("challengePassFifteen");
        challengeFifteenStatusUpdated = PlayerPrefs.GetInt("challengePassFifteenUpdated");

        //Challenge one---------------------------------------------
        if (challengeOnePassChecked == 1 && challengeOneStatusUpdated == 0)
        {
            // The challenge is marked counted before the total is raised; on every later load this
            // block's condition fails, and that flag alone prevents counting the challenge twice.
            PlayerPrefs.SetInt("challengePassOneUpdated", 1);
            // The stored total is read again here so that each block builds on what the previous
            // block wrote. For example, a stored 3 with challenges one and two newly passed
            // becomes 4 here and 5 in the next block.
            challengePRogressnumber = PlayerPrefs.GetInt("savingProgressnumber");
            challengePRogressnumber = challengePRogressnumber + 1;
            PlayerPrefs.SetInt("savingProgressnumber", challengePRogressnumber);

        }

         //Challenge two---------------------------------------------
        if (challengeTwoPassChecked == 1 && challengeTwoStatusUpdated == 0)
        {
            // Only a pass value of exactly 1 reaches this line; a stored 2 or -1 counts as not
            // passed, and any Updated value other than 0 skips the block.
            PlayerPrefs.SetInt("challengePassTwoUpdated", 1);
            challengePRogressnumber = PlayerPrefs.GetInt("savingProgressnumber");
            challengePRogressnumber = challengePRogressnumber + 1;
            PlayerPrefs.SetInt("savingProgressnumber", challengePRogressnumber);

        }

         //Challenge three---------------------------------------------
        if (challengeThreePassChecked == 1 && challengeThreeStatusUpdated == 0)
        {
            PlayerPrefs.SetInt("challengePassThreeUpdated", 1);
            challengePRogressnumber = PlayerPrefs.GetInt("savingProgressnumber");
            challengePRogressnumber = challengePRogressnumber + 1;
            PlayerPrefs.SetInt("savingProgressnumber", challengePRogressnumber);

        }

        //Challenge four---------------------------------------------
        if (challengeFourPassChecked == 1 && challengeFourStatusUpdated == 0)
        {
            PlayerPrefs.SetInt("challengePassFourUpdated", 1);
            // Same running total: if blocks one to three each added one to a starting 0, the read
            // here gives 3 and challenge four writes 4.
            challengePRogressnumber = PlayerPrefs.GetInt("savingProgressnumber");
            challengePRogressnumber = challengePRogressnumber + 1;
            PlayerPrefs.SetInt("savingProgressnumber", challengePRogressnumber);

        }

         //Challenge five---------------------------------------------
        if (challengeFivePassChecked == 1 && challengeFiveStatusUpdated == 0)
        {
            PlayerPrefs.SetInt("challengePassFiveUpdated", 1);
            challengePRogressnumber = PlayerPrefs.GetInt("savingProgressnumber");
            challengePRogressnumber = challengePRogressnumber + 1;
            PlayerPrefs.SetInt("savingProgressnumber", challengePRogressnumber);

        }
        //Challenge 6---------------------------------------------
        if (challengeSixPassChecked == 1 && challengeSixStatusUpdated == 0)
        {
            // The blocks run in challenge-number order, but each adds exactly one, so the final
            // total is the same whatever order passes were earned in.
            PlayerPrefs.SetInt("challengePassSixUpdated", 1);
            challengePRogressnumber = PlayerPrefs.GetInt("savingProgressnumber");
            challengePRogressnumber = challengePRogressnumber + 1;
            PlayerPrefs.SetInt("savingProgressnumber", challengePRogressnumber);

        }

        //Challenge 7---------------------------------------------
        if (challengeSevenPassChecked == 1 && challengeSevenStatusUpdated == 0)
        {
            PlayerPrefs.SetInt("challengePassSevenUpdated", 1);
            challengePRogressnumber = PlayerPrefs.GetInt("savingProgressnumber");
            challengePRogressnumber = challengePRogressnumber + 1;
            PlayerPrefs.SetInt("savingProgressnumber", challengePRogressnumber);

        }

        //Challenge 8---------------------------------------------
        if (challengeEightPassChecked == 1 && challengeEightStatusUpdated == 0)
        {
            PlayerPrefs.SetInt("challengePassEightUpdated", 1);
            challengePRogressnumber = PlayerPrefs.GetInt("savingProgressnumber");
            challengePRogressnumber = challengePRogressnumber + 1;
            PlayerPrefs.SetInt("savingProgressnumber", challengePRogressnumber);

        }

        //Challenge 9---------------------------------------------
        if (challengeNinePassChecked == 1 && challengeNineStatusUpdated == 0)
        {
            PlayerPrefs.SetInt("challengePassNineUpdated", 1);
            challengePRogressnumber = PlayerPrefs.GetInt("savingProgressnumber");
            challengePRogressnumber = challengePRogressnumber + 1;
            PlayerPrefs.SetInt("savingProgressnumber", challengePRogressnumber);

        }

        //Challenge 10---------------------------------------------
        if (challengeTenPassChecked == 1 && challengeTenStatusUpdated == 0)
        {
            PlayerPrefs.SetInt("challengePassTenUpdated", 1);
            challengePRogressnumber = PlayerPrefs.GetInt("savingProgressnumber");
            challengePRogressnumber = challengePRogressnumber + 1;
            PlayerPrefs.SetInt("savingProgressnumber", challengePRogressnumber);

        }

        //Challenge 11---------------------------------------------
        if (challengeElevenPassChecked == 1 && challengeElevenStatusUpdated == 0)
        {
            PlayerPrefs.SetInt("challengePassElevenUpdated", 1);
            challengePRogressnumber = PlayerPrefs.GetInt("savingProgressnumber");
            challengePRogressnumber = challengePRogressnumber + 1;
            PlayerPrefs.SetInt("savingProgressnumber", challengePRogressnumber);

        }

        //Challenge 12---------------------------------------------
        if (challengeTwelvePassChecked == 1 && challengeTwelveStatusUpdated == 0)
        {
            PlayerPrefs.SetInt("challengePassTwelveUpdated", 1);
            challengePRogressnumber = PlayerPrefs.GetInt("savingProgressnumber");
            challengePRogressnumber = challengePRogressnumber + 1;
            // A challenge passed during this scene is not counted until the next load, since the
            // flags were captured at the top of Start.
            PlayerPrefs.SetInt("savingProgressnumber", challengePRogressnumber);

        }

        //Challenge 13---------------------------------------------
        if (challengeThirteenPassChecked == 1 && challengeThirteenStatusUpdated == 0)
        {
            PlayerPrefs.SetInt("challengePassThirteenUpdated", 1);
            challengePRogressnumber = PlayerPrefs.GetInt("savingProgressnumber");
            challengePRogressnumber = challengePRogressnumber + 1;
            PlayerPrefs.SetInt("savingProgressnumber", challengePRogressnumber);

        }

        //Challenge 14---------------------------------------------
        if (challengeFourteenPassChecked == 1 && challengeFourteenStatusUpdated == 0)
        {
            PlayerPrefs.SetInt("challengePassFourteenUpdated", 1);
            challengePRogressnumber = PlayerPrefs.GetInt("savingProgressnumber");
            challengePRogressnumber = challengePRogressnumber + 1;
            PlayerPrefs.SetInt("savingProgressnumber", challengePRogressnumber);

        }

        //Challenge 15---------------------------------------------
        if (challengeFifteenPassChecked == 1 && challengeFifteenStatusUpdated == 0)
        {
            // This is the last block. Starting from 0, with every Updated key clear, all fifteen
            // blocks firing leave 15 stored, which is the threshold the ball-six unlocker checks.
            PlayerPrefs.SetInt("challengePassFifteenUpdated", 1);
            challengePRogressnumber = PlayerPrefs.GetInt("savingProgressnumber");
            challengePRogressnumber = challengePRogressnumber + 1;
            PlayerPrefs.SetInt("savingProgressnumber", challengePRogressnumber);

        }

        // The label shows the key read back, not challengePRogressnumber, which stays 0 on a load
        // where no block ran; for example, a stored 7 with nothing new still displays 7.
        challengeProgressNumberMain.text = PlayerPrefs.GetInt("savingProgressnumber").ToString();

    }


}
