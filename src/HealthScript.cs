/*
 * Takes damage for the player or an enemy from the other side's shots, and for the player also
 * from touching an enemy. When an enemy dies, a kill is added to StatsScripts. When the player
 * dies, it waits 0.3 seconds and then adds GameOverScript to the player's parent, which must
 * exist.
 */
using UnityEngine;
using System.Collections;

public class HealthScript : MonoBehaviour 
{
	public int hp = 2;
	public bool isEnemy = true;
	
	public int kill;
	
	public GameObject stats;
	
	void Start()
	{
		stats = GameObject.Find("Stats");
	}
	
	private IEnumerator OnTriggerEnter2D(Collider2D collider)
	{	
		ShotScript shot = collider.gameObject.GetComponent<ShotScript>();
		if(shot != null)
		{
			// Shots only hurt the other side: an enemy shot never harms an enemy, and a player
			// shot never harms the player.
			if(shot.isEnemyShot != isEnemy)
			{
				hp -= shot.damage;
				
				Destroy(shot.gameObject);
				
				if(hp > 0)
				{
					if(gameObject.tag == "Player")
					{
						SoundEffectsHelper.Instance.MakeImpactoSound();
						SpecialEffectsHelper.Instance.Impacto(transform.position);
					}
					if(gameObject.tag == "Enemy")
					{
						SpecialEffectsHelper.Instance.Impacto(transform.position);
					}
				}
								
				if(hp <= 0)
				{
					// Efecto especial: destruido
					SpecialEffectsHelper.Instance.Explosion(transform.position);
					SoundEffectsHelper.Instance.MakeExplosionSound();
					
					if(gameObject.tag == "Player")
					{
						yield return new WaitForSeconds(0.3f);
						
						transform.parent.gameObject.AddComponent<GameOverScript>();
						Destroy(gameObject);
					}
					else
					{
						StatsScripts statsSave = stats.GetComponent<StatsScripts>();
						statsSave.kill = statsSave.kill + 1;
						
						Destroy(gameObject);
					}
				}

			}
		}
	}
	
	private IEnumerator OnCollisionEnter2D(Collision2D colision)
	{
		if(colision.gameObject.tag == "Enemy" && gameObject.tag == "Player")
		{
			// With the default hp of 2, one collision leaves -3, so a single contact kills unless
			// hp was raised. The rammed enemy also counts as a kill.
			hp -= 5;
			
			SpecialEffectsHelper.Instance.Explosion(colision.transform.position);
			SoundEffectsHelper.Instance.MakeExplosionSound();
			
			StatsScripts statsSave = stats.GetComponent<StatsScripts>();
			statsSave.kill = statsSave.kill + 1;
							
			Destroy(colision.gameObject);
			
			if(hp <= 0)
			{
				SpecialEffectsHelper.Instance.Explosion(transform.position);
				SoundEffectsHelper.Instance.MakeExplosionSound();
				
				yield return new WaitForSeconds(0.3f);
				
				transform.parent.gameObject.AddComponent<GameOverScript>();
				Destroy(gameObject);
			}
		}
	}
}
