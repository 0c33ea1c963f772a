/*
 * Shows a five-page tutorial as a full-screen GUI texture, moving forward one page per NEXT button
 * press. OnGUI recomputes sizes from the screen every frame and dispatches on paginaActual. Each
 * page handler plays the click sound, swaps in the next image from imagenes and moves the state
 * forward. The final page shows a MENU button that loads the MenuInicial scene instead of
 * advancing.
 */
using UnityEngine;

public class TutorialScript : MonoBehaviour {
	public enum Menus{Next1, Next2, Next3, Next4, Salir}
	public int screenX;
	public int screenY;
	public int buttonWidth;
	public int buttonHeight;
	public Texture2D[] imagenes = new Texture2D[5];
	public GUISkin skin;
	public AudioClip boton;
	public Menus paginaActual;
	
	void Start ()
	{
		// Overrides any skin assigned in the Inspector.
		skin = Resources.Load("GUISkin") as GUISkin;
		guiTexture.texture = imagenes[0];
		paginaActual = Menus.Next1;
	}
	
	void OnGUI () {
		screenX = Screen.width;
		screenY = Screen.height;
		// Integer math evaluated left to right: at 1300x760 buttons are 240x160 and the font size
		// is 42.
		buttonWidth = screenX * 120 / 650;
		buttonHeight = screenY * 80 / 380;
		GUI.skin = skin;
		skin.button.fontSize = screenX * 21 / 650;
		// Negative half-screen offsets center the full-screen texture on the object's position.
		guiTexture.pixelInset = new Rect(-screenX/2, -screenY/2, screenX, screenY);		
		switch (paginaActual)
		{
			case Menus.Next1:
				MenuNext1 ();
				break;
			case Menus.Next2:
				MenuNext2 ();
				break;
			case Menus.Next3:
				MenuNext3 ();
				break;
			case Menus.Next4:
				MenuNext4 ();
				break;
			case Menus.Salir:
				MenuSalir ();
				break;
    		default:
    			break;
		}
		
	}
	
	void MenuNext1() {
		// Pongo un boton  
		if (GUI.Button(new Rect(screenX - buttonWidth, screenY - buttonHeight, buttonWidth, buttonHeight), "NEXT")){
			AudioSource.PlayClipAtPoint(boton, transform.position);
      	  	guiTexture.texture = imagenes[1];
			paginaActual = Menus.Next2;
     	}	
	}
	void MenuNext2() {
		// Pongo un boton  
		if (GUI.Button(new Rect(screenX - buttonWidth, screenY - buttonHeight, buttonWidth, buttonHeight), "NEXT")){
			AudioSource.PlayClipAtPoint(boton, transform.position);
      	  	guiTexture.texture = imagenes[2];
			paginaActual = Menus.Next3;
     	}	
	}
	void MenuNext3() {
		// Pongo un boton  
		if (GUI.Button(new Rect(screenX - buttonWidth, screenY - buttonHeight, buttonWidth, buttonHeight), "NEXT")){
			AudioSource.PlayClipAtPoint(boton, transform.position);
      	  	guiTexture.texture = imagenes[3];
			paginaActual = Menus.Next4;
     	}	
	}
	void MenuNext4() {
		// Pongo un boton  
		if (GUI.Button(new Rect(screenX - buttonWidth, screenY - buttonHeight, buttonWidth, buttonHeight), "NEXT")){
			AudioSource.PlayClipAtPoint(boton, transform.position);
      	  	guiTexture.texture = imagenes[4];
			paginaActual = Menus.Salir;
     	}	
	}
	
	void MenuSalir () {
		if (GUI.Button(new Rect(screenX - buttonWidth, screenY - buttonHeight, buttonWidth, buttonHeight), "MENU")){
			AudioSource.PlayClipAtPoint(boton, transform.position);
			Application.LoadLevel("MenuInicial");
			
     	}			
	}
}
