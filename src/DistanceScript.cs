/*
 * Tracks how far the player has gone, at 25 world units per km. Each frame it writes the exact
 * distance into StatsScripts. At each whole km it shows the km label and shortens the enemy spawn
 * delays, and every second km it changes the three background sprites.
 */
using UnityEngine;

public class DistanceScript : MonoBehaviour {
  
	public GameObject stats;
	public GameObject scripts;
	public int pi;
	public int pa;
	public int km;
	public int aux = 1;
	public int kminicial;
	public bool iteraccion;
	
	public GUIText kilometraje;
	public float screenX, screenY, anchura;
	
	public Sprite[] fondo = new Sprite[6];
	public int numfondo = 1;
	public bool ascender = true;
	public SpriteRenderer[] myRenderer = new SpriteRenderer[3];
	public GameObject[] background = new GameObject[3];
	
	void Start () 
	{
		stats = GameObject.Find ("Stats");
		
		km = 0;
		aux = 1;
		
		pi = (int)transform.position.x;
		
		kilometraje.guiText.enabled = false;
		
		ascender = true;
		
		for(int i = 0; i < 3; i++)
		{
			myRenderer[i] = background[i].gameObject.GetComponent<SpriteRenderer>();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		pa = (int)transform.position.x;
		
		StatsScripts statsSave = stats.GetComponent<StatsScripts>();
		// Rounded to two decimals, so x 37 gives 1.48.
		statsSave.km = Mathf.Round(transform.position.x/25f*100)/100;
		
		// Starting at x 0, pi 0 and aux 1 trigger at x 25. Then pi 25 and aux 3 trigger at x 50,
		// then x 75, one step per 25 units. iteraccion stops repeats until the label hides.
		if(pi + pa == aux*25 && !iteraccion)
		{
			iteraccion = true;
			aux = aux + 2;
			km = km + 1;
			pi = km*25;
			
			print(km + " KM");
			kilometraje.guiText.text = km + " km";
			
			kilometraje.guiText.enabled = true;
			
			CreateEnemysScript create = scripts.GetComponent<CreateEnemysScript>();
			
			if(create.tiempoMin > 1.5f && create.tiempoMax > 1.9f)
			{
				create.tiempoMin = create.tiempoMin - 0.2f;
				create.tiempoMax = create.tiempoMax - 0.2f;	
			}
			// The sprite index goes 1,2,3,4,5,4,3,2,1,0,1 and so on, turning around at both ends.
			if(kminicial + 2 == km)
			{
				kminicial = km;
				myRenderer[0].sprite = fondo[numfondo];
				myRenderer[1].sprite = fondo[numfondo];
				myRenderer[2].sprite = fondo[numfondo];
				
				if(ascender)
				{
					numfondo = numfondo + 1;
				}
				else
				{
					numfondo = numfondo - 1;
				}
				if(numfondo == -1 || numfondo == 6)
				{
					if(numfondo == 6)
					{
						numfondo = 4;
					}
					else if (numfondo == -1)
					{
						numfondo = 1;
					}					
					ascender = !ascender;
				}
			}
		}
				
		// Five units past the km mark, the label hides and the next step is armed again.
		if(pa == km*25 + 5)
		{
			kilometraje.guiText.enabled = false;
			iteraccion = false;
		}
		
	}
	
	void OnGUI()
	{
		screenX = Screen.width;
		screenY = Screen.height;
		
		anchura = (screenY/15)*1;
		
		kilometraje.guiText.fontSize = (int)screenY*25/332; 
		kilometraje.guiText.pixelOffset = new Vector2(screenX/2 - anchura, screenY/2 - anchura);
	}
}
