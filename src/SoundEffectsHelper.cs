/*
 * Plays the game's sound effects, each at the helper's position. Like SpecialEffectsHelper it
 * registers itself as the single Instance in Awake, so any script can reach it.
 */
using UnityEngine;

public class SoundEffectsHelper : MonoBehaviour {
	public static SoundEffectsHelper Instance;
	
	public AudioClip playerShotSound;
	public AudioClip playerNoShotSound;
	public AudioClip enemyShotSound;
	public AudioClip impactoSound;
	public AudioClip explosionSound;
	public AudioClip boteLagrimasSound;
	
	void Awake() {
		// Register the singleton
		if (Instance != null) {
			Debug.LogError ("Multiple instances of SoundEffectsHelper!");
		}
		
		Instance = this;
	}
	
	public void MakePlayerShotSound() {
		MakeSound (playerShotSound);
	}
	
	public void MakePlayerNoShotSound() {
		MakeSound (playerNoShotSound);
	}
	
	public void MakeEnemyShotSound() {
		MakeSound (enemyShotSound);
	}
	
	public void MakeImpactoSound() {
		MakeSound (impactoSound);
	}
	
	public void MakeExplosionSound() {
		MakeSound (explosionSound);
	}
	
	public void MakeBoteLagrimasSound() {
		MakeSound (boteLagrimasSound);
	}
	
	// Play a given sound
	private void MakeSound(AudioClip originalClip) {
		AudioSource.PlayClipAtPoint (originalClip, transform.position);
	}
}
