/*
 * Starts the AdBuddiz ad service when the scene begins.
 */
using UnityEngine;

public class IniciarAdBuddizScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		AdBuddizBinding.init();
	}
}
