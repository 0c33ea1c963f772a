/*
 * Shows the current hp as a texture in the top-left corner. Update copies hp each frame, and OnGUI
 * picks numeros by that value, or entry zero when it is zero or below.
 */
using UnityEngine;

public class VidasScript : MonoBehaviour {
	public Texture2D[] numeros = new Texture2D[41];
	public int vidas;
	public float screenX;
	public float screenY;
	public float anchura;
	public GUITexture cantidadVidas;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		HealthScript healthScript = GetComponent<HealthScript>();
		vidas = healthScript.hp;
	}
	
	void OnGUI () {
		screenX = Screen.width;
		screenY = Screen.height;
		// Side is a fifth of screen height: at 500 px tall it is 100, with its bottom 80 below the
		// top edge.
		anchura = (screenY * 1)/5;
		cantidadVidas.guiTexture.pixelInset = new Rect (-screenX /2, screenY /2  - ((anchura * 4)/5), anchura , anchura);
		
		if (vidas > 0) {
			cantidadVidas.guiTexture.texture = numeros[vidas];
		}
		else if (vidas <= 0) {
			cantidadVidas.guiTexture.texture = numeros[0];		
		}
	}
}
