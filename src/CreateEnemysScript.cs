/*
 * Spawns an enemy ahead of the player each time a countdown runs out. It then resets the countdown
 * to a random delay between tiempoMin and tiempoMax, which DistanceScript shrinks as distance
 * grows.
 */
using UnityEngine;

public class CreateEnemysScript : MonoBehaviour {
	
	public GameObject player;
	public GameObject foreground;
	public float tiempo;
	public float tiempoMin;
	public float tiempoMax;
	
	public Transform messiPrefab;
	public Transform riberyPrefab;
		
	public float enemigoY;
	public int enemigoMin;
	public int enemigoMax;		
	
	public int enemigo;
	
	public float contador = 3.7f;
	
	// Asignamos variables
	void Start () {
		contador = 5;
		enemigoMin = 1;
		enemigoMax = 3;
		tiempoMin = 4.6f;
		tiempoMax = 5f;
		}
	
	// Generamos enemigos.
	void Update () {
		
		if(player != null){	
	       	// The counter falls in 0.1 steps, at most one step per frame, and any time past 0.1 s
	       	// is dropped when tiempo resets.
	       	tiempo = tiempo + 1 * Time.deltaTime;
			if(tiempo >= 0.1f)
			{
				contador = contador - 0.1f;
				tiempo = 0;
			}
			
			if(contador <= 0)
			{
				// The integer overload leaves out the maximum, so with bounds 1 and 3 the choice
				// is 1 or 2.
				enemigo = Random.Range(enemigoMin, enemigoMax);
				enemigoY = Random.Range(-5.54f, 5.54f);
				
				switch(enemigo)
				{
					case 1:
						Transform messi = Instantiate(messiPrefab) as Transform;
						messi.position = new Vector2(player.transform.position.x + 21, enemigoY);
						messi.transform.parent = foreground.transform;
						break;
					
					case 2:
						Transform ribery = Instantiate(riberyPrefab) as Transform;
						ribery.position = new Vector2(player.transform.position.x + 21, enemigoY);
						ribery.transform.parent = foreground.transform;
						break;
					
					default:
						print ("Incorrect number");
						break;
					}
				contador = Random.Range(tiempoMin, tiempoMax);
			}
		}
	}
}
