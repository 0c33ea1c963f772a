/*
 * Holds the player's tear count, filled from pickups and capped at 20. It shows the count as the
 * texture in numeros at that index.
 */
using UnityEngine;

public class LagrimasScript : MonoBehaviour {
	
	public int lagrimas;	
		
	
	public float screenX, screenY, anchura;
	
	public GUITexture cantidadLagrimas;
	public Texture2D[] numeros = new Texture2D[41];
	
	private void OnTriggerEnter2D(Collider2D collider)
	{
		BoteLagrimasScript cantidadLag = collider.gameObject.GetComponent<BoteLagrimasScript>();
		
		// CantidadLags no es null
		if(cantidadLag != null && gameObject.tag == "Player")
		{
			SoundEffectsHelper.Instance.MakeBoteLagrimasSound();
			SpecialEffectsHelper.Instance.Bote(collider.transform.position);
			
			// For example, holding 15 and picking up 10 gives 25, so the count is set to 20.
			if(lagrimas + cantidadLag.cantidad < 20)
			{				
				lagrimas = lagrimas + cantidadLag.cantidad;
				
				// Destruir el objeto
				Destroy(cantidadLag.gameObject);
			}
			else if(lagrimas + cantidadLag.cantidad >= 20)
			{				
				lagrimas = 20;
				
				// Destruir el objeto
				Destroy(cantidadLag.gameObject);
			}
		}
	}
	
	void OnGUI()
	{
		screenX = Screen.width;
		screenY = Screen.height;
		
		anchura = (screenY/5)*1;
		
		// anchura is a fifth of screen height. At 800 pixels it is 160, and the inset y is 400
		// minus 128 minus 80, which is 192.
		cantidadLagrimas.guiTexture.pixelInset = 
			new Rect(-screenX/2, screenY/2 - anchura*4/5 - anchura/2, anchura, anchura);

		cantidadLagrimas.guiTexture.texture = numeros[lagrimas];
	}
}
