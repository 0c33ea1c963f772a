/*
 * Keeps an enemy inert, with collider, movement and weapons off, until the main camera first sees
 * it. After that it fires every ready weapon each frame and destroys the enemy once it leaves
 * view.
 */
using UnityEngine;

public class EnemyScript : MonoBehaviour 
{
	private bool hasSpawn;
		
	private MoveScript moveScript;
	private WeaponScript[] weapons;
	
	void Awake()
	{
		moveScript = gameObject.GetComponent<MoveScript>();
		
		//Recuperar las instancias de la clase WeaponScript
		weapons = gameObject.GetComponentsInChildren<WeaponScript>();
	}
	
	// Hasta que no entre en la camara, el enemigo será inmortal.
	void Start () 
	{
		hasSpawn = false;
		
		collider2D.enabled = false;
		moveScript.enabled = false;
		
		foreach(WeaponScript weapon in weapons)
		{
			weapon.enabled = false;
		}
	}
	
	void Update () 
	{
		if(hasSpawn == false)
		{
			if (renderer.IsVisibleFrom(Camera.main ))
			{
				Spawn ();
			}
		}
		else
		{
			foreach(WeaponScript weapon in weapons)
			{
				// The weapons array is filled once in Awake, so weapons destroyed since then show
				// up as null and are skipped.
				if(weapon != null && weapon.enabled && weapon.CanAttack)
				{
					weapon.Attack(true);											
				}
			}
			if (!renderer.IsVisibleFrom(Camera.main ))
			{
				Destroy(gameObject);
			}
		}
	}
	
	private void Spawn()
	{
		hasSpawn = true;
		
		collider2D.enabled = true;
		moveScript.enabled = true;
		
		foreach(WeaponScript weapon in weapons)
		{
			weapon.enabled = true;
		}
	}
}
