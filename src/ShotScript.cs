/*
 * A shot: the damage it does to what it hits, and whether an enemy fired it, which HealthScript
 * reads so that a shot only hurts the other side. WeaponScript sets isEnemyShot when it fires.
 */
using UnityEngine;

public class ShotScript : MonoBehaviour {
	
	public int damage = 1;																							//vida que quita al impactar
	public bool isEnemyShot = false;																				//true si lo disparo un enemigo
}
