/*
 * Fires projectiles under a cooldown. Update counts shootCooldown down by frame time, and
 * CanAttack allows a shot only once it reaches zero. Attack spawns the shot prefab at
 * posicionDisparo, flags it as enemy or not, and points it along the shooter's right. A
 * Player-tagged shooter also spends one lagrimas per shot and plays a no-shot sound when it has
 * none left.
 */
using UnityEngine;

public class WeaponScript : MonoBehaviour
{
	
	public Transform shotPrefab;
	public float shootingRate = 0.01f;
	public Vector3 posicionDisparo = new Vector3();
	private float shootCooldown;
	
	void Start()
	{
	       shootCooldown = 0f;
	}
	
	void Update()
	{
		// Stops at or below zero, so the value can end slightly negative.
		if (shootCooldown > 0) {
		    shootCooldown -= Time.deltaTime;
		}
	}
	
	public void Attack(bool isEnemy)
	{
	        if (CanAttack) {
	        	if (this.gameObject.tag == "Player") {
		        	LagrimasScript lagrimasScript = GetComponent<LagrimasScript>();
					if (lagrimasScript.lagrimas > 0) {
						SoundEffectsHelper.Instance.MakePlayerShotSound();
						// The cooldown restarts only when a shot fires, so an empty attempt leaves
						// it unchanged.
						shootCooldown = shootingRate;
						
						var shotTransform = Instantiate(shotPrefab) as Transform;
						shotTransform.position = transform.position + posicionDisparo;
						
						ShotScript shot = shotTransform.gameObject.GetComponent <ShotScript>();
						if (shot != null)
						{
						    shot.isEnemyShot = isEnemy;
						}
						
						MoveScript move = shotTransform.gameObject.GetComponent<MoveScript>();
						if (move != null)
						{
						    move.direction = this.transform.right;
						}
						lagrimasScript.lagrimas--;
					}
					else if (lagrimasScript.lagrimas <= 0) {
						SoundEffectsHelper.Instance.MakePlayerNoShotSound();
					}
				}
				else {
					SoundEffectsHelper.Instance.MakeEnemyShotSound();
					shootCooldown = shootingRate;
						
						var shotTransform = Instantiate(shotPrefab) as Transform;
						shotTransform.position = transform.position + posicionDisparo;
						
						ShotScript shot = shotTransform.gameObject.GetComponent <ShotScript>();
						if (shot != null)
						{
						    shot.isEnemyShot = isEnemy;
						}
						
						MoveScript move = shotTransform.gameObject.GetComponent<MoveScript>();
						if (move != null)
						{
						    move.direction = transform.right;
						}
				}
	        }
	}
	
	public bool CanAttack
	{
	        get
	        {
	                return shootCooldown <= 0f;
	        }
	}
}
