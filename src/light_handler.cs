/*
 * Declares a component whose Start and Update bodies are empty, so it adds no behaviour.
 */
using UnityEngine;

public class light_handler : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}
}
