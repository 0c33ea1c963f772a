/*
 * A pickup worth cantidad, which LagrimasScript reads on contact. It removes itself after 40
 * seconds if no one collects it.
 */
using UnityEngine;

public class BoteLagrimasScript : MonoBehaviour {
	
	public int cantidad = 10;

	// Use this for initialization
	void Start () {
		Destroy(gameObject, 40f);
	}
}
