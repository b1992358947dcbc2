/*
 * A component whose Start and Update hooks run each frame but do nothing.
 */
using UnityEngine;

public class newnotify : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}
}
