/*
 * Counts appearances of the player-out panel in PlayerPrefs and shows an interstitial whenever the
 * count reaches three while that panel is visible.
 */
using UnityEngine;

public class admanagerInterestialAdPlayScene : MonoBehaviour
{
	public GameObject playerOutPanelAD;

	private bool isFirstAdding;

	private int PlaySceneOpensCount;
	void Start()
	{
		isFirstAdding = true;
	}
	void Update()
	{
		// isFirstAdding limits the increment to once per component lifetime, however many frames
		// the panel stays active.
		if (playerOutPanelAD.activeInHierarchy && isFirstAdding)
		{
			PlaySceneOpensCount = PlayerPrefs.GetInt("PlaySceneOpensCount");
			PlaySceneOpensCount++;
			PlayerPrefs.SetInt("PlaySceneOpensCount", PlaySceneOpensCount);
	
			isFirstAdding = false;
		}

		PlaySceneOpensCount = PlayerPrefs.GetInt("PlaySceneOpensCount");
		if (PlaySceneOpensCount >= 3 && playerOutPanelAD.activeInHierarchy)
		{
				admanagerMain.Instance.ShowInterstitial ();
				PlaySceneOpensCount = PlayerPrefs.GetInt("PlaySceneOpensCount");
				// Subtracting three keeps any surplus: a stored 2 becomes 3 when the panel opens,
				// the ad shows that frame, and 0 is saved.
				PlaySceneOpensCount = PlaySceneOpensCount - 3;
				PlayerPrefs.SetInt("PlaySceneOpensCount", PlaySceneOpensCount);

		}
	}
}
