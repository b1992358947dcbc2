/*
 * Survives scene loads and, once its object is destroyed, writes zero to six PlayerPrefs ad
 * counters and flags so their stored values start again from zero.
 */
using UnityEngine;

public class ADcountHandler : MonoBehaviour
{
	void Start()
	{
		DontDestroyOnLoad (gameObject);

	}

	void OnDestroy()
	{
		PlayerPrefs.SetInt("PlaySceneOpensCount", 0);
		PlayerPrefs.SetInt("ChallengeMAINOpensCount", 0);

		PlayerPrefs.SetInt("RewLoaded", 0);
		PlayerPrefs.SetInt("playerOutRew", 0);
		PlayerPrefs.SetInt("RewardedVideoComplete", 0);
		PlayerPrefs.SetInt("ChBallRespawn", 0);
	}
}
