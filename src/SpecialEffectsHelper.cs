using UnityEngine;

public class SpecialEffectsHelper : MonoBehaviour {
	public static SpecialEffectsHelper Instance;
	
	public ParticleSystem smokeEffect;
	public ParticleSystem fireEffect;
	public ParticleSystem impactoEffect;
	public ParticleSystem boteEffect;
	
	void Awake() {
		// Register the singleton
		if (Instance != null) {
			Debug.LogError ("Multiple instances of SpecialEffectsHelper!");
		}
		
		Instance = this;
	}
	
	// Create an explosion at the given location
	public void Explosion(Vector3 position) {
		instantiate (smokeEffect, position);
		instantiate (fireEffect, position);
	}
	
	public void Impacto(Vector3 position) {
		instantiate (impactoEffect, position);
	}
	
	public void Bote(Vector3 position) {
		instantiate (boteEffect, position);
	}
	
	
	// Instantiate a Particle system from prefab
	private ParticleSystem instantiate(ParticleSystem prefab, Vector3 position) {
		ParticleSystem newParticleSystem = Instantiate (
			prefab, 
			position, 
			Quaternion.identity
		) as ParticleSystem;
		
		// Make sure it will be destroyed
		Destroy (
			newParticleSystem.gameObject, 
			newParticleSystem.startLifetime
			);
		
		return newParticleSystem;
	}
}
