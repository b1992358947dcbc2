/*
 * Every frame, hides five objects while animintro is active in the hierarchy and shows them again
 * otherwise, so their visibility follows the intro's state.
 */
using UnityEngine;

public class airwavesonOf : MonoBehaviour
{
	public GameObject animintro;
	public GameObject ppONe;
	public GameObject pptwo;
	public GameObject ppthree;
	public GameObject ppfour;
	public GameObject ppfive;

    void Start()
    {

    }
    
    void Update()
    {
		if(animintro.activeInHierarchy)
		{
			ppONe.SetActive (false);
			pptwo.SetActive (false);
			ppthree.SetActive (false);
			ppfour.SetActive (false);
			ppfive.SetActive (false);
		}
		else
		{
			ppONe.SetActive (true);
			pptwo.SetActive (true);
			ppthree.SetActive (true);
			ppfour.SetActive (true);
			ppfive.SetActive (true);
		}

    }
}
