/*
 * Draws the main menu with immediate-mode GUI as one of several pages held in paginaActual. The
 * pages are start, best and total statistics, last game, objectives, and an empty page. Start
 * reads and clears the endGame flag of StatsScripts on the object named Stats, so a finished game
 * opens the last-game page. Each OnGUI call scales a 650 by 380 layout to the current screen and
 * draws only the current page. Best and total figures come from LoadScript on the same object, and
 * last-game figures come from StatsScripts, which RETRY and MENU reset to zero.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {

	/// <summary>
	/// Any value assigned in the Inspector is replaced in Start by the object found under the name
	/// Stats, and every page reads its statistics components through this reference.
	/// </summary>
	public GameObject stats;

	GUISkin skin;
	GUISkin skinRecord;

	public int screenX;																								//tamaño de la pantalla
	public int screenY;
	public int buttonWidth,buttonHeight;																			//almacenara el tamaño de cara boton
	public int boxWidth,boxHeight;																					//almacenara el tamaño de la caja para pintar
	public AudioClip boton;																							//sonido de la cancion que reproducira al hacer click
	public int a;


	/// <summary>
	/// Pages of the menu; OnGUI maps each to one drawing method, and Ninguno maps to a method that
	/// draws nothing.
	/// </summary>
	public enum Menus {																								//menus utilizados
		Inicio,
		Estadisticas,
		UltimoJuego,
		Objetivos,
		Ninguno,
	}

	/// <summary>
	/// Set in Start and changed only by the page buttons and the Escape key; its value decides what
	/// every following OnGUI call draws.
	/// </summary>
	public Menus paginaActual;																						//variable de enum para obtener

	// Use this for initialization
	void Start () 
	{
		// The scene needs an active object named Stats here, otherwise Find returns null and the
		// next line throws.
		stats = GameObject.Find("Stats");																			//buscamos el objeto que controla las estadisticas
		StatsScripts scriptStats = stats.GetComponent<StatsScripts>();												//obtenemos el script de las estadisticas

		// A menu load without endGame set opens the start page.
		if(scriptStats.endGame == true)																				//si devuelve true el endGame es decir que termino acabo el juego
		{
			paginaActual = Menus.UltimoJuego;																		//pagina de estadisticas de la ultima partida
			// Clearing the flag means this StatsScripts instance will not send a later menu load
			// to the last-game page unless endGame is set again.
			scriptStats.endGame = false;																			//volvemos a poner el valor amedio mientras llega la siguiente partida
		}
		else																										//sino solo ira al menu principal
		{
			paginaActual = Menus.Inicio;																			//menu principal
			scriptStats.endGame = false;																			//volvemos a poner el valor amedio mientras llega la siguiente partida
		}

		// Loads the asset named GUISkin from a Resources folder; the as cast gives null if that
		// asset is missing or is not a GUISkin.
		skin = Resources.Load("GUISkin") as GUISkin;																//pasamos el skin a un formato exportado de la autafor
		screenX = Screen.width;																						//tamaño de la pantalla en X
		screenY = Screen.height;																					//tamaño de la pantalla en Y
	}
	
	/// <summary>
	/// Unity calls OnGUI several times per frame, once per GUI event, so sizes are recomputed on
	/// each call and follow any change of screen size or orientation.
	/// </summary>
	void OnGUI () 
	{

		screenX = Screen.width;																						//almacenamos el tamaño de la pantalla en X
		screenY = Screen.height;																					//almacenamos el tamaño de la pantalla en y
		
		// Multiplying before dividing keeps integer precision: at 1300 by 760 pixels a button is
		// 1300*120/650 = 240 wide and 760*80/380 = 160 high, twice the 120 by 80 of the reference
		// screen.
		buttonWidth = screenX*120/650;																				//tamaño de la anchura de los botones
		buttonHeight = screenY*80/380;																				//tamaño de la longitud de los botones
		// The statistics box is square with a side of one third of the width, so at 650 wide it is
		// 216 by 216 whatever the height.
		boxWidth = boxHeight = (screenX/3);																			//tamaño de la caja

		GUI.skin = skin;																							//pasamos los skin del autor a normal de unity
		// The font size is written into the loaded skin asset, and PauseScript loads the same
		// GUISkin and sets the same size, so both screens share it.
		skin.button.fontSize = screenX*21/650;																		//tamaño de la fuente segun la caja

		switch(paginaActual)																						//dependiendo de la pagina sacaremos unos menus u otros
		{
			case Menus.Inicio:																						//si coinciden paginaActual a Inicio
				MenuInicio();																						//ira a ese
				break;																								//salimos

			case Menus.Estadisticas:																				//si coinciden paginaActual a Estadisticas
				MenuEstadisticas();																					//ira a ese
				break;																								//salimos

			case Menus.UltimoJuego:																					//si coinciden paginaActual a UltimoJuego
				MenuUltimoJuego();																					//ira a ese
				break;																								//salimos

			case Menus.Objetivos:																					//si coinciden paginaActual a Objetivos
				MenuObjetivos();																					//ira a ese
				break;																								//salimos

			case Menus.Ninguno:																						//si coinciden paginaActual a Ninguno
				MenuNinguno();																						//ira a ese
				break;																								//salimos

		
				
		}
	}

	/// <summary>
	/// Start page: PLAY and TUTORIAL leave the menu scene, STATS and OBJECTIVES switch pages in
	/// place, QUIT and Escape end the application.
	/// </summary>
	void MenuInicio()																								//menu inicio
	{

		skin = Resources.Load("GUISkin") as GUISkin;																//pasamos el skin a normal
		// The three top-row buttons share one y and are spaced by a tenth of the width: at 650 by
		// 380, PLAY spans x 80 to 200, STATS 265 to 385 and TUTORIAL 450 to 570, all with their
		// top at 126 - 40 = 86.
		if(GUI.Button(new Rect(((screenX/2)-(3*buttonWidth/2))-screenX/10,screenY/3-buttonHeight/2, buttonWidth,buttonHeight),"PLAY"))
																												//boton para cambiar a otra pagina y son normal de un hud boton que almacenara un titulo osea texto
		{
			// The page is set to Ninguno before loading so that the GUI calls still made in this
			// scene until the load takes effect draw no buttons.
			paginaActual = Menus.Ninguno;																			//dejara de mostrar la pagina actual
			AudioSource.PlayClipAtPoint(boton,transform.position);													//necesario para el sonido al cambiar de pagina
			Application.LoadLevel("Stage1");																		//cargamos el nivel Stage1
		}

		if(GUI.Button(new Rect((screenX/2)-buttonWidth/2,screenY/3-buttonHeight/2, buttonWidth,buttonHeight),"STATS"))
																												//boton para cambiar a otra pagina y son normal de un hud boton que almacenara un titulo osea texto
		{
			AudioSource.PlayClipAtPoint(boton,transform.position);													//necesario para el sonido al cambiar de pagina
			paginaActual = Menus.Estadisticas;																		//cambiara a laptra pagina el su caso estadisticas y se dejara de mostrar la actual en este caso inicio
		}

		if(GUI.Button(new Rect(((screenX/2)+buttonWidth/2)+screenX/10,screenY/3-buttonHeight/2, buttonWidth,buttonHeight),"TUTORIAL"))
																												//boton para cambiar a otra pagina y son normal de un hud boton que almacenara un titulo osea texto
		{
			paginaActual = Menus.Ninguno;																			//dejara de mostrar la pagina actual
			AudioSource.PlayClipAtPoint(boton,transform.position);													//necesario para el sonido al cambiar de pagina
			Application.LoadLevel("Tutorial");																		//cargamos el nivel Tutorial
		}

		// OBJECTIVES sits centred under STATS: at 380 high its top is at 174, just below the first
		// row, which ends at 86 + 80 = 166.
		if(GUI.Button(new Rect((screenX/2)-buttonWidth/2,screenY*174/380, buttonWidth,buttonHeight),"OBJECTIVES"))
																												//boton para cambiar a otra pagina y son normal de un hud boton que almacenara un titulo osea texto
		{
			AudioSource.PlayClipAtPoint(boton,transform.position);													//necesario para el sonido al cambiar de pagina
			paginaActual = Menus.Objetivos;																			//cambiara a la ptra pagina el su caso estadisticas y se dejara de mostrar la actual en este caso inicio

		}

		// The rectangle starts at the screen size minus the button size, so the button touches the
		// bottom-right corner; BACK on other pages uses the same rectangle.
		if(GUI.Button(new Rect(screenX-buttonWidth,screenY-buttonHeight, buttonWidth,buttonHeight),"QUIT"))	
																												//boton para cambiar a otra pagina y son normal de un hud boton que almacenara un titulo osea texto
		{
			AudioSource.PlayClipAtPoint(boton,transform.position);													//necesario para el sonido al cambiar de pagina
			Application.Quit();																						//sale del juego y en android si le das al boton atras te saledel juego
		}

		// Escape on the start page quits, while on the statistics and objectives pages it only
		// returns here.
		if(Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape)						//Si aprietas la tecla escape
		{
			Application.Quit();																						//sale del juego y en android si le das al boton atras te saledel juego
		}

	}

	/// <summary>
	/// Best figures on the left and running totals on the right, both read from LoadScript, with a
	/// BACK button to the start page.
	/// </summary>
	void MenuEstadisticas()																							//menu estadisticas
	{
		// LoadScript is looked up on every GUI call from the same Stats object that holds
		// StatsScripts.
		LoadScript loadScript = stats.GetComponent<LoadScript>();													//cargamos el script de carga para las estadisticas

		// The left box ends at the centre of the screen: at 650 wide it spans x 109 to 325, with
		// its top at a tenth of the height, 38.
		GUI.Box(new Rect((screenX/2)-boxWidth,screenY/10,boxWidth,boxHeight),string.Empty);							//cuadro de texto para las estadisticas

		//lado izquierdo
		skin.label.normal.textColor = Color.black;																	//le damos color negro a las letras
		// Label colour and size are set on the shared skin before each label, because every label
		// drawn afterwards uses whatever the skin holds at that moment.
		skin.label.fontSize = screenX*20/650;																		//tamaño de la letra
		// Label positions scale from a 649-wide reference, so at 649 pixels the left column starts
		// at x 150 and each label is 130 by 30.
		GUI.Label(new Rect((screenX*150/649),screenY*80/380,screenX*130/649,screenY*30/380),"Best");				//texto para el mejor

		skin.label.fontSize = screenX*17/650;																		//tamaño de la letra
		skin.label.normal.textColor = Color.black;																	//le damos color negro a las letras
		GUI.Label(new Rect((screenX*150/649),screenY*120/380,screenX*130/649,screenY*30/380),"Kilometres:");		//texto para los kilometros

		skin.label.normal.textColor = Color.blue;																	//le damos color azul a las letras
		GUI.Label(new Rect((screenX*150/649),screenY*140/380,screenX*130/649,screenY*30/380),""+loadScript.km);		//obtenemos el mejor durante los kilometros recorridos

		skin.label.normal.textColor = Color.black;																	//le damos color negro a las letras
		GUI.Label(new Rect((screenX*150/649),screenY*180/380,screenX*130/649,screenY*30/380),"Killed:");			//texto para los matados

		skin.label.normal.textColor = Color.blue;																	//le damos color azul a las letras
		GUI.Label(new Rect((screenX*150/649),screenY*200/380,screenX*130/649,screenY*30/380),""+loadScript.kill);		//obtenemos el mejor durante los matados

		//lado derecho
		GUI.Box(new Rect((screenX/2),screenY/10,boxWidth,boxHeight),string.Empty);									//cuadro de texto para los totales

		skin.label.normal.textColor = Color.black;																	//le damos color negro a las letras
		skin.label.fontSize = screenX*20/650;																		//tamaño de la letra
		// The right column at 366 keeps the same 41-pixel indent inside the right box, which
		// starts at 325, as the left column at 150 has inside the left box at 109.
		GUI.Label(new Rect(366*screenX/649,screenY*80/380,screenX*130/649,screenY*30/380),"Total");				//texto para el total

		skin.label.fontSize = screenX*17/650;																		//tamaño de la letra
		skin.label.normal.textColor = Color.black;																	//le damos color negro a las letras
		GUI.Label(new Rect((screenX*366/649),screenY*120/380,screenX*130/649,screenY*30/380),"Kilometres:");		//texto para los kilometros

		skin.label.normal.textColor = Color.blue;																	//le damos color azul a las letras
		GUI.Label(new Rect((screenX*366/649),screenY*140/380,screenX*130/649,screenY*30/380),""+loadScript.kmTotal);//obtenemos la suma durante los kilometros recorridos

		skin.label.normal.textColor = Color.black;																	//le damos color negro a las letras
		GUI.Label(new Rect((screenX*366/649),screenY*180/380,screenX*130/649,screenY*30/380),"Killed:");			//texto para los matados

		skin.label.normal.textColor = Color.blue;																	//le damos color azul a las letras
		GUI.Label(new Rect((screenX*366/649),screenY*200/380,screenX*130/649,screenY*30/380),""+loadScript.killTotal);//obtenemos la suma durante los matados

		if(GUI.Button(new Rect(screenX-buttonWidth,screenY-buttonHeight, buttonWidth,buttonHeight),"BACK"))		
																												//boton para cambiar a otra pagina y son normal de un hud boton que almacenara un tituo osea texto
		{
			AudioSource.PlayClipAtPoint(boton,transform.position);													//necesario para el sonido al cambiar de pagina
			paginaActual = Menus.Inicio;																			//cambiara a la ptra pagina el su caso estadisticas y se dejara de mostrar la actual en este caso inicio
		}

		if(Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape)						//Si aprietas la tecla escape
		{
			paginaActual = Menus.Inicio;																			//volvemos al menu principal
		}
	}

	/// <summary>
	/// Shown after a game ends: the last game's distance and kills from StatsScripts, a NEW RECORD
	/// or LAST heading, and RETRY, MENU and QUIT buttons.
	/// </summary>
	void MenuUltimoJuego()																							//menu del ultimo juego
	{

		StatsScripts scriptStats = stats.GetComponent<StatsScripts>();												//cargamos el script de las estadisticas

		GUI.Box(new Rect((screenX/2)-boxWidth,screenY/10,boxWidth,boxHeight),string.Empty);							//cuadro de texto para las estadisticas

		// record is read from StatsScripts as it was set before the menu loaded; RETRY and MENU
		// clear it.
		if(scriptStats.record)																						//si el poner a true record significa que se ha obtenido un nuevo record
		{
			skin.label.normal.textColor = Color.red;																//le damos color rojo a las letras
			skin.label.fontSize = screenX*20/650;																	//tamaño de la letra
			GUI.Label(new Rect((screenX*150/649),screenY*80/380,screenX*130/649,screenY*30/380),"NEW RECORD");		//texto para los mensaje de menu inicio
		}
		else																										//sino
		{
			skin.label.normal.textColor = Color.black;																//le damos color negro a las letras
			skin.label.fontSize = screenX*20/650;																	//tamaño de la letra
			GUI.Label(new Rect((screenX*150/649),screenY*80/380,screenX*130/649,screenY*30/380),"LAST");			//texto para los mensaje de menu inicio
		}

		skin.label.fontSize = screenX*17/650;																		//tamaño de la letra
		skin.label.normal.textColor = Color.black;																	//le damos color negro a las letras
		GUI.Label(new Rect((screenX*150/649),screenY*120/380,screenX*130/649,screenY*30/380),"Kilometres:");		//texto para los kilometros

		skin.label.normal.textColor = Color.blue;																	//le damos color azul a las letras
		GUI.Label(new Rect((screenX*150/649),screenY*140/380,screenX*130/649,screenY*30/380),""+scriptStats.km);		//obtenemos los kilometros recorridos

		skin.label.normal.textColor = Color.black;																	//le damos color negro a las letras
		GUI.Label(new Rect((screenX*150/649),screenY*180/380,screenX*130/649,screenY*30/380),"Killed:");			//texto para los matados

		skin.label.normal.textColor = Color.blue;																	//le damos color azul a las letras
		GUI.Label(new Rect((screenX*150/649),screenY*200/380,screenX*130/649,screenY*30/380),""+scriptStats.kill);	//obtenemos los matados

		// RETRY and MENU are placed at x 424/649 of the width, to the right of the left box, at y
		// 50 and 155 of 380.
		if(GUI.Button(new Rect((screenX*424/649),screenY*50/380, buttonWidth,buttonHeight),"RETRY"))				//boton para cambiar a otra pagina y son normal de un hud boton que almacenara un titulo osea texto
		{
			// The last-game values are zeroed before Stage1 loads so the next game counts from
			// zero; the best and total figures in LoadScript are not touched here.
			scriptStats.km = 0;																						//aun que ponemos la duistancia a cero la guardamos
			scriptStats.kill = 0;																					//al igual que los niveles destruidos
			scriptStats.record = false;																				//devolvemos a false record
			paginaActual = Menus.Ninguno;																			//dejara de mostrar la pagina actual
			AudioSource.PlayClipAtPoint(boton,transform.position);													//necesario para el sonido al cambiar de pagina
			Application.LoadLevel("Stage1");																		//cargamos el nivel Stage1
		}

		if(GUI.Button(new Rect((screenX*424/649),screenY*155/380, buttonWidth,buttonHeight),"MENU"))				//boton para cambiar a otra pagina y son normal de un hud boton que almacenara un titulo osea texto
		{
			AudioSource.PlayClipAtPoint(boton,transform.position);													//necesario para el sonido al cambiar de pagina
			scriptStats.km = 0;																						//aun que ponemos la duistancia a cero la guardamos
			scriptStats.kill = 0;																					//al igual que los niveles destruidos
			scriptStats.record = false;																				//devolvemos a false record
			// MENU zeroes the same values but stays in this scene and only switches to the start
			// page.
			paginaActual = Menus.Inicio;																			//cambiara a la ptra pagina el su caso estadisticas y se dejara de mostrar la actual en este caso inicio
		}

		if(GUI.Button(new Rect(screenX-buttonWidth,screenY-buttonHeight, buttonWidth,buttonHeight),"QUIT"))	
																												//boton para cambiar a otra pagina y son normal de un hud boton que almacenara un titulo osea texto
		{
			AudioSource.PlayClipAtPoint(boton,transform.position);													//necesario para el sonido al cambiar de pagina
			Application.Quit();																						//sale del juego y en android si le das al boton atras te saledel juego
		}

		if(Input.GetKeyDown(KeyCode.Escape))																		//Si aprietas la tecla escape
		{
			Application.Quit();																						//sale del juego y en android si le das al boton atras te saledel juego
		}



	}

	/// <summary>
	/// Inserted between the two sentences of the objectives text; as a public field its content is
	/// set in the Inspector.
	/// </summary>
	public string salto;																								//string la cadena de texto con un salto

	void MenuObjetivos()																							//menu objetivos
	{

		// Unlike the statistics pages, this box is centred: at 650 wide it spans x 217 to 433.
		GUI.Box(new Rect((screenX/2)-boxWidth/2,screenY/10,boxWidth,boxHeight),string.Empty);						//cuadro de texto para los objetivos

		skin.label.normal.textColor = Color.blue;																	//le damos color azul a las letras
		skin.label.fontSize = screenX*18/650;																		//con el tamaño obtenido con respecto a eso
		GUI.Label(new Rect(screenX*263/649, screenY*74/380, screenX*127/649, screenY*159/380), "Proximamente se podran cumplir objetivos que aumentaran la vida, las lagrimas..." + salto + "¡Y muchas mas novedades!");	
																												//informacion de un futuro update para que están a la espera con texto largo y que introducia saltos de linea

		if(GUI.Button(new Rect(screenX-buttonWidth,screenY-buttonHeight, buttonWidth,buttonHeight),"BACK"))	
																												//boton para cambiar a otra pagina y son normal de un hud boton que almacenara un tituo osea texto
		{
			AudioSource.PlayClipAtPoint(boton,transform.position);													//necesario para el sonido al cambiar de pagina
			paginaActual = Menus.Inicio;																			//cambiara a la ptra pagina el su caso estadisticas y se dejara de mostrar la actual en este caso inicio
		}

		if(Event.current.type == EventType.KeyDown && Event.current.keyCode == KeyCode.Escape)						//Si aprietas la tecla escape
		{
			paginaActual = Menus.Inicio;																			//volvemos al menu principal
		}

	}

	/// <summary>
	/// Used while a scene change is pending, so nothing appears.
	/// </summary>
	void MenuNinguno()
	{
		
	}



}
