/*
 * Drops a tear pickup 21 units ahead of the player at a random height. The first comes after about
 * 20 seconds and the rest every 20 to 36 seconds, using the same 0.1-step countdown as the enemy
 * spawner.
 */
using UnityEngine;

public class CreateLagrimasScript : MonoBehaviour {
	
	public GameObject player;
	public GameObject foreground;
	public Transform lagrimasPrefab;
	
	public float tiempo;
	
	public float tiempoMin;
	public float tiempoMax;
	
	public float contador;
	
	public float lagrimasY;
	
	// Use this for initialization
	void Start () {
		contador = 20;
		tiempoMin = 20;
		tiempoMax = 36;
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing spawns once the player object is gone.
		if(player != null){	
	       	tiempo = tiempo + 1 * Time.deltaTime;
			if(tiempo >= 0.1f)
			{
				contador = contador - 0.1f;
				tiempo = 0;
			}
			
			if(contador <= 0)
			{
				lagrimasY = Random.Range(-5.5f, 5.5f);
				
				Transform lagrimas = Instantiate(lagrimasPrefab) as Transform;
				lagrimas.position = new Vector2(player.transform.position.x + 21, lagrimasY);
				lagrimas.transform.parent = foreground.transform;
				
				contador = Random.Range(tiempoMin, tiempoMax);
			}
		}
	}
}
