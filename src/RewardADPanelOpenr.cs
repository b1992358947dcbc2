/*
 * Polls PlayerPrefs each frame to link a fall, a loaded reward ad and a finished video. When
 * "playerOutRew", "RewLoaded" and "ReviveOnce" are all 1, it shows the reward panel and clears the
 * first two so it opens only once. A completed or closed video hides rewpanel; completion also
 * enables ReviveObject, which is hidden after five seconds.
 */
using UnityEngine;

public class RewardADPanelOpenr : MonoBehaviour
{

    private int playeroutstatus;
    private int ADLoadedStatus;
    private int rewardGivenStatus;

    public GameObject rewpanel;

    public GameObject RewardAdPanel;

    public GameObject ReviveObject;

    private float timerr;
    // Start is called before the first frame update
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        playeroutstatus = PlayerPrefs.GetInt("playerOutRew");
        ADLoadedStatus = PlayerPrefs.GetInt("RewLoaded");

        if (playeroutstatus == 1 && ADLoadedStatus == 1  && PlayerPrefs.GetInt("ReviveOnce") == 1)
        {
            RewardAdPanel.SetActive(true);
            PlayerPrefs.SetInt("RewLoaded", 0);
            PlayerPrefs.SetInt("playerOutRew", 0);
        }

        rewardGivenStatus = PlayerPrefs.GetInt("RewardedVideoComplete");

        if (rewardGivenStatus == 1 || PlayerPrefs.GetInt("rewVideoClosed") == 1)
        {
            rewpanel.SetActive(false);
            PlayerPrefs.SetInt("rewVideoClosed", 0);
        }
        if (rewardGivenStatus == 1)
        {
            ReviveObject.SetActive(true);
            rewpanel.SetActive(false);
            PlayerPrefs.SetInt("RewardedVideoComplete", 0);
        }
        if (ReviveObject.activeInHierarchy == true)
        {
            timerr += Time.deltaTime;
            if (timerr >= 5)
            {
                ReviveObject.SetActive(false);
            }
        }
    }
    public void showrewardAD()
    {
        admanagerMain.Instance.ShowRewardBasedVideo();
        PlayerPrefs.SetInt("ReviveOnce", 0);
    }
    void OnDestroy()
    {
        PlayerPrefs.SetInt("RewardedVideoComplete",0);
        PlayerPrefs.SetInt("ChBallRespawn", 0);
        PlayerPrefs.SetInt("rewVideoClosed", 0);
    }

    /// <summary>
    /// Writes what a completed ad would write, including "ChBallRespawn", so the player script
    /// respawns the ball and the revive zone appears.
    /// </summary>
    public void revivedummy()
    {
        PlayerPrefs.SetInt("RewardedVideoComplete", 1);
        PlayerPrefs.SetInt("ChBallRespawn", 1);
        PlayerPrefs.SetInt("ReviveOnce", 0);
    }
}
