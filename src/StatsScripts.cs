/*
 * Keeps distance, kills and end-of-game flags alive across scene loads.
 */
using UnityEngine;

public class StatsScripts : MonoBehaviour {
	
	public float km;
	public int kill;
	public bool endGame;
	public bool record;
	
	void Awake() {
		DontDestroyOnLoad (this);
		km = 0;
		kill = 0;
	}
	
}
