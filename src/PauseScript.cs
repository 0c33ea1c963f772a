/*
 * Runs the in-game pause. While not paused it draws a small square button in the bottom-right
 * corner, and that button or Escape sets pausa, deactivates the fire and control objects and sets
 * Time.timeScale to 0. The pause page offers RESUME, which undoes those steps, and MENU, which
 * restores the time scale and loads the menu scene. The music object is switched off on every GUI
 * call while the pause page shows, and back on while it does not.
 */
using UnityEngine;

public class PauseScript : MonoBehaviour 
{
	public GUISkin skin;																							//skin de unity para los botones
	public GUISkin skinPausa;																						//skin de unity para el boton de pausa

	public int screenX;																								//tamaño de la pantalla en X
	public int screenY;																								//tamaño de la pantalala en Y
	public int buttonWidth,buttonHeight;																			//ancho y altura de los botones
	public AudioClip boton;																							//sonido del botón

	/// <summary>
	/// Set true and false together with the page changes between Ninguno and Pausa.
	/// </summary>
	public bool pausa;																								//si esta en pausa devolvera true

	public enum Menus																								//menus elegidos
	{
		Pausa,
		Ninguno,
	}

	public Menus paginaActual;																						//almacenaremos la pagina actual gracias a esa variable

	public GameObject control;																						//objeto que controla el movimiento
	public GameObject disparar;																						//el disparo de unity para simplificarlo a la hora de poner a false
	public GameObject music;

	// Use this for initialization
	void Start () 
	{
		skin = Resources.Load("GUISkin") as GUISkin;																//se carga el skin normal
		skinPausa = Resources.Load("GUISkinPause") as GUISkin;														//se carga el skin para el boton
		screenX = Screen.width;																						//obtenemos el tamaño de la pantalla en x
		screenY = Screen.height;																					//obtenemos el tamaño de la pantalla en y

		// The game starts unpaused, showing only the pause button.
		paginaActual = Menus.Ninguno;																				//le la a la variable paginaActual el valor de la pagina ninguno
	}
	
	void OnGUI () 
	{
		switch(paginaActual)																						//dependiendo de la pagina activa naveg hacia un menu u otro
		{
			case Menus.Pausa:
				MenuPausa();
				break;

			case Menus.Ninguno:
				MenuNinguno();
				break;

		}
	}

	void MenuPausa()																								//menu pausa
	{
		// Because this runs on each GUI call, the music object stays inactive for as long as the
		// pause page is shown.
		music.SetActive(false);
		GUI.skin = skin;																							//skin poe defecto unity del autor
		skin.button.fontSize = screenX*21/650;																		//tamaño de la fuente de forma proporcional a esa resolucion

		screenX = Screen.width;																						//tamaño de la pantalla en x
		screenY = Screen.height;																					//tamaño de la pantalla en y
		
		buttonWidth = screenX*120/650;																				//botones de forma proporcional al 120 en X
		buttonHeight = screenY*80/380;																				//botones de forma proporcional al 80 en Y
		
		// At 650 by 380, RESUME spans x 140 to 260 and MENU 390 to 510, both with their top at 86.
		if(GUI.Button(new Rect(((screenX/2)-buttonWidth)-screenX/10,screenY/3-buttonHeight/2,buttonWidth,buttonHeight),"RESUME"))	
		{
			AudioSource.PlayClipAtPoint(boton,transform.position);													//se reproduce el sonido
			pausa = false;																							//el posner a false de pausa devolvera un valor bool
			paginaActual = Menus.Ninguno;																			//vamos a la ultima pagina play es decir si no aprietas algun boton iremos al siguiente menu
			// Time.timeScale is global, so every movement scaled by Time.deltaTime, such as
			// MoveScript, ScrollingScript and PlayerScript, starts again.
			Time.timeScale = 1;																						//cuando estamos en pausa el time.scale esta en 0 y se para todo como en este caso lo devolvemos a 1
			disparar.SetActive(true);																				//activamos el boton de disparo
			control.SetActive(true);
		}

		if(GUI.Button(new Rect((screenX/2)+screenX/10,screenY/3-buttonHeight/2,buttonWidth,buttonHeight),"MENU"))			
		{
			AudioSource.PlayClipAtPoint(boton,transform.position);													//se reproduce el sonido
			// The time scale is not reset by a scene load, so it is restored before loading;
			// otherwise anything using Time.deltaTime in the next scene would stay still.
			Time.timeScale = 1;																						//cuando estamos en pausa el time.scale esta en 0 y se para todo como en este caso lo devolvemos a 1
			Application.LoadLevel("MenuInicial");																	//volvemos al nivel de inicio 
		}
	}

	void MenuNinguno()																								//menu cuando no pulsamos ningun boton
	{
		music.SetActive(true);
		GUI.skin = skinPausa;																						//pasamos el skin distinto a pausa

		screenX = Screen.width;																						//tamaño de la pantalla en x
		screenY = Screen.height;																					//tamaño de la pantalla en y
		
		// The pause button is square and sized from the width only: 50 by 50 at 650 wide, 100 by
		// 100 at 1300.
		buttonWidth = buttonHeight = screenX*50/650;																//botones de forma proporcional al 50 en X y tanto como buttonWidth que es igual la longitud al ancho
		
		// The button text is empty, so what it shows comes from the GUISkinPause skin.
		if(GUI.Button(new Rect(screenX-buttonWidth,screenY-buttonHeight,buttonWidth,buttonHeight),""))													
		{
			AudioSource.PlayClipAtPoint(boton,transform.position);													//se reproduce el sonido
			if(pausa == false)																						//si pausa esta a false
			{
				pausa = true;																						//volvemos a dejar a true pausa

				disparar.SetActive(false);																			//deshabilitamos el boton de disparar
				control.SetActive(false);																			//deshabilitamos el control de movimiento para que no se actualize y el jugador no se mueva
				// With time scale 0, Time.deltaTime is 0, so the deltaTime-based movement stops,
				// and the WaitForSeconds in OcultarPubliScript stops counting too.
				Time.timeScale = 0;																					//lo pausamos como explique antes con tiemescale a 0
				paginaActual = Menus.Pausa;																			//vamos a la pagina pausa
			}
		}

		// Escape, which Unity also reports for the Android back key, pauses by the same steps as
		// the button, and only when not already paused.
		if(Input.GetKeyDown(KeyCode.Escape) && pausa == false)														//si aprietas la tecla escape de andorid o en pc
		{
			print("eeee");																							//prueba muestra por consola
			pausa = true;																							//volvemos a dejar a true pausa
			
			disparar.SetActive(false);																				//deshabilitamos el boton de disparar
			control.SetActive(false);																				//deshabilitamos el control de movimiento para que no se actualize y el jugador no se mueva
			Time.timeScale = 0;																						//lo pausamos como explique antes con tiemescale a 0
			paginaActual = Menus.Pausa;																				//vamos a la pagina pausa
		}
	}

}
