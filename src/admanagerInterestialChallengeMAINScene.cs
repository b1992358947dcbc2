/*
 * Shows an interstitial once IncreaseVariable has raised the stored challenge count to three or
 * more and the ADshownObjectStatus flag equals 1; both are reread from PlayerPrefs every frame.
 */
using UnityEngine;

public class admanagerInterestialChallengeMAINScene : MonoBehaviour
{
	private int ChallengeMAINOpensCount;
	private int ADshownObjectStatus;
	void Start()
	{
	}

	void Update()
	{
			ADshownObjectStatus = PlayerPrefs.GetInt("ADshownObjectStatus");
			ChallengeMAINOpensCount = PlayerPrefs.GetInt("ChallengeMAINOpensCount");

			if (ChallengeMAINOpensCount >= 3)
			{			
			ADshownObjectStatus = PlayerPrefs.GetInt("ADshownObjectStatus");
				if(ADshownObjectStatus == 1)
				{
				admanagerMain.Instance.ShowInterstitial();
					ChallengeMAINOpensCount = PlayerPrefs.GetInt("ChallengeMAINOpensCount");
					ChallengeMAINOpensCount = ChallengeMAINOpensCount - 3;
					PlayerPrefs.SetInt("ChallengeMAINOpensCount", ChallengeMAINOpensCount);
					// Clearing the flag makes the next ad wait for it to become 1 again, even
					// while the count is still three or higher.
					PlayerPrefs.SetInt("ADshownObjectStatus", 0);
				}
			}

	}
	/// <summary>
	/// Read, increment and write back through PlayerPrefs so the count persists; a stored 2 becomes
	/// 3.
	/// </summary>
	public void IncreaseVariable()
	{
			ChallengeMAINOpensCount = PlayerPrefs.GetInt("ChallengeMAINOpensCount");
			ChallengeMAINOpensCount++;
			PlayerPrefs.SetInt("ChallengeMAINOpensCount", ChallengeMAINOpensCount);
	}

}
