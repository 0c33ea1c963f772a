/*
 * The jobs of Stage1: the level moving on, tilt and drag, firing, the enemies' and bottles' arrival,
 * the distance, the endless background, pause and the animation; with the rules they rest on (the
 * view clamp, the three-touch rule, the km steps and the background order).
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Stage1Tests
{
	static Transform Jugador() { return GameObject.Find("Player").transform; }
	/// <summary>
	/// Only the top object of a copy ends in "(Clone)", so this finds copies of prefabs and not
	/// their children.
	/// </summary>
	static GameObject[] Clones(string nombre) { return Motor.objetos.Where(o => o.name == nombre + "(Clone)").ToArray(); }

	// Avanza de decima en decima hasta que aparece un clon; devuelve el primero
	static GameObject Esperar(params string[] nombres)
	{
		// Up to 100 steps of 0.1 s give 10 seconds; if nothing has arrived by then, First throws
		// and the test fails.
		for (int i = 0; i < 100 && !nombres.SelectMany(Clones).Any(); i++)
		{
			Juego.Ordenes("wait 0.1");
		}
		return nombres.SelectMany(Clones).First();
	}

	// PLAY desde el menu; sin enemigos cuando la prueba no trata de ellos
	static string Jugar(bool enemigos = true)
	{
		string pantalla = Juego.Menu("click 140 120");
		Juego.Script<CreateEnemysScript>().enabled = enemigos;
		return pantalla;
	}

	// Lleva el jugador, con su capa y la camara, a esa x
	static void Llevar(float x)
	{
		GameObject.Find("Foreground").transform.position = new Vector3(x, 0, 0);
		// The camera sits 10 units ahead of the player at z -10; "wait 0" runs one frame so
		// scripts react to the new x.
		Camera.main.transform.position = new Vector3(x + 10, 0, -10);
		Juego.Ordenes("wait 0");
	}

	[Fact]
	public void Stage1MuestraSusMarcadoresYAvanzaConLaCamara()
	{
		string pantalla = Jugar();
		Assert.Contains("Sprite Player", pantalla);
		// The HUD shows 20 tears and 10 hp, and the pause button is at (600, 330, 50, 50).
		Assert.Contains("GUITexture 20", pantalla);
		Assert.Contains("GUITexture 10", pantalla);
		Assert.Contains("Button \"\" (600, 330, 50, 50)", pantalla);
		float jugador = Jugador().position.x, camara = Camera.main.transform.position.x;
		Juego.Ordenes("wait 1");
		// The player, the camera and Foreground move on together at about 3 units a second.
		Assert.InRange(Jugador().position.x - jugador, 2.9f, 3.1f);
		Assert.InRange(Camera.main.transform.position.x - camara, 2.9f, 3.1f);
		Assert.Equal(Jugador().position.x, GameObject.Find("Foreground").transform.position.x);
	}

	[Fact]
	public void ElEjeVerticalMueveAlJugadorSinSacarloDeLaVista()
	{
		Jugar(false);
		Juego.Ordenes("axis Vertical 0.5", "wait 0.2");
		// Half tilt for 0.2 s moves about 1 unit, so full tilt is about 10 units a second; 2 s at
		// full tilt would cover 20 units, but the player is held at 5.2, the edge of the view, and
		// at -5.2 going down.
		Assert.InRange(Jugador().position.y, 0.9f, 1.1f);
		Juego.Ordenes("axis Vertical 1", "wait 2");
		Assert.Equal(5.2f, Jugador().position.y, 3);
		Juego.Ordenes("axis Vertical -1", "wait 3");
		Assert.Equal(-5.2f, Jugador().position.y, 3);
	}

	[Fact]
	public void ArrastrarEnLaFranjaLlevaAlJugadorALaAlturaTocadaSalvoConTresToques()
	{
		Jugar(false);
		Juego.Ordenes("touch Moved 50 95", "wait 0");
		// A Moved touch at x 50 steers: y 95 puts the player at -2.6.
		Assert.Equal(-2.6f, Jugador().position.y, 3);
		Juego.Ordenes("touch Moved 50 300", "touch Moved 60 300", "touch Moved 70 300", "wait 0");
		// Three touches at once are ignored; with two, the drag at y 300 gives 4.09.
		Assert.Equal(-2.6f, Jugador().position.y, 3);
		Juego.Ordenes("touch Moved 50 300", "touch Stationary 300 200", "wait 0");
		Assert.Equal(4.09f, Jugador().position.y, 2);
		Juego.Ordenes("touch Moved 50 5", "wait 0");
		// A drag at y 5 and a Began touch at y 95 both leave the player where it was.
		Assert.Equal(4.09f, Jugador().position.y, 2);
		Juego.Ordenes("touch Began 50 95", "wait 0");
		Assert.Equal(4.09f, Jugador().position.y, 2);
	}

	[Fact]
	public void DispararGastaUnaLagrimaPorDisparoYSinLagrimasSoloSuena()
	{
		Jugar(false);
		LagrimasScript lagrimas = Juego.Script<LagrimasScript>();
		string disparos = Juego.Ordenes("touch Began 600 120", "wait 0.9", "screen");
		// Holding fire for 0.9 s makes 4 tears and spends 4 of 20; each tear starts more than 1
		// unit ahead of the player.
		Assert.Equal(4, Clones("Lagrima").Length);
		Assert.Equal(16, lagrimas.lagrimas);
		Assert.Contains("GUITexture 16", disparos);
		Assert.True(Clones("Lagrima").All(d => d.transform.position.x > Jugador().position.x + 1));
		float x = Clones("Lagrima")[0].transform.position.x;
		Juego.Ordenes("touch Ended 600 120", "wait 1");
		Assert.Equal(4, Clones("Lagrima").Length);
		// After release no tear is added, and a tear flies about 10 units a second.
		Assert.InRange(Clones("Lagrima")[0].transform.position.x - x, 9.9f, 10.1f);

		Juego.Ordenes("touch Began 600 120", "wait 0.1", "touch Moved 300 200", "wait 1");
		// Moving the touch off the fire zone after 0.1 s stops firing after just one more tear.
		Assert.Equal(5, Clones("Lagrima").Length);

		lagrimas.lagrimas = 0;
		string vacio = Juego.Ordenes("touch Began 600 120", "wait 0.5");
		Assert.Equal(5, Clones("Lagrima").Length);
		Assert.Contains("Sound: sinLagrimas", vacio);
		// The "\n" makes the match exact, so only the sound named disparo counts.
		Assert.DoesNotContain("Sound: disparo\n", vacio);
	}

	[Fact]
	public void LosEnemigosLleganDelanteDisparanYSeVanAlSalirDeLaVista()
	{
		Jugar();
		Juego.Ordenes("wait 4.5");
		// No enemy comes in the first 4.5 s.
		Assert.Empty(Clones("Messi").Concat(Clones("Ribery")));
		GameObject enemigo = Esperar("Messi", "Ribery");
		// Enemies come 20 to 21 units ahead, inside the view's height, as children of Foreground.
		Assert.InRange(enemigo.transform.position.x - Jugador().position.x, 20f, 21f);
		Assert.InRange(enemigo.transform.position.y, -5.54f, 5.54f);
		Assert.Equal(GameObject.Find("Foreground").transform, enemigo.transform.parent);
		float distancia = enemigo.transform.position.x - Jugador().position.x;
		Assert.Contains("Sound: disparoEnemigo", Juego.Ordenes("wait 2.5"));
		// In 2.5 s the enemy closes about 12.5 units on the player, 5 units a second, and its
		// shots fly behind it.
		Assert.InRange(enemigo.transform.position.x - Jugador().position.x, distancia - 12.6f, distancia - 12.4f);
		Assert.True(Clones("DisparoEnemigo").All(d => d.transform.position.x < enemigo.transform.position.x));

		// Fuera de la vista no se mueve ni choca hasta que la camara lo ve
		Juego.Script<CreateEnemysScript>().enabled = false;
		// This copy has no parent, so it does not move with Foreground.
		Transform quieto = (Transform)Object.Instantiate(Juego.Script<CreateEnemysScript>().messiPrefab);
		quieto.position = new Vector3(Camera.main.transform.position.x + 15, 0, 0);
		Juego.Ordenes("wait 0.5");
		// 15 ahead of the camera it moves 1.5 units in 0.5 s with its collider off, and the
		// collider comes on within another second.
		Assert.Equal(Camera.main.transform.position.x + 15 - 1.5f, quieto.position.x, 1);
		Assert.False(quieto.GetComponent<BoxCollider2D>().enabled);
		Juego.Ordenes("wait 1");
		Assert.True(quieto.GetComponent<BoxCollider2D>().enabled);
		Juego.Ordenes("wait 4");
		// Four seconds later it has left the view and been removed.
		Assert.True(quieto == null);
	}

	[Fact]
	public void UnaBotellaLlegaALosVeinteSegundosYSeQuitaALosCuarenta()
	{
		Jugar(false);
		Juego.Ordenes("wait 19");
		Assert.Empty(Clones("BoteLagrimas"));
		GameObject bote = Esperar("BoteLagrimas");
		// The player is steered to the other half of the view so it does not pick up the bottle.
		Juego.Ordenes(bote.transform.position.y > 0 ? "axis Vertical -1" : "axis Vertical 1", "wait 39.5");
		Assert.False(bote == null);
		// The bottle is still there after 39.5 s more, and gone one second later.
		Juego.Ordenes("wait 1");
		Assert.True(bote == null);
	}

	[Fact]
	public void CadaKilometroMuestraLaEtiquetaYAcortaLaEsperaDeLosEnemigos()
	{
		Jugar(false);
		StatsScripts stats = Juego.Script<StatsScripts>();
		CreateEnemysScript enemigos = Juego.Script<CreateEnemysScript>();
		string pantalla = Juego.Ordenes("wait 8.4", "screen");
		// At 8.4 s the player has gone about 25 units, and km is x / 25 rounded to hundredths,
		// giving the "1 km" label; the enemy wait is now 4.4 to 4.8 s.
		Assert.Contains("GUIText \"1 km\"", pantalla);
		Assert.Equal(4.4f, enemigos.tiempoMin, 3);
		Assert.Equal(4.8f, enemigos.tiempoMax, 3);
		Assert.Equal(Mathf.Round(Jugador().position.x/25*100)/100, stats.km);
		// By 10.2 s the label is gone.
		Assert.DoesNotContain("GUIText \"", Juego.Ordenes("wait 1.8", "screen"));

		// Al km 2 el fondo cambia, y luego cada dos km en el orden 1,2,3,4,5,4,3,2,1,0,1
		SpriteRenderer[] fondos = GameObject.Find("Background").GetComponentsInChildren<SpriteRenderer>();
		string orden = "";
		for (int km = 2; km <= 22; km++)
		{
			// Each km boundary is crossed, then passed by 5 more units so the background change is
			// done; all pieces must always share one sprite.
			Llevar(25*km + 0.1f);
			Llevar(25*km + 5.1f);
			if (km%2 == 0) orden += fondos[0].sprite.name.Substring(5);
			Assert.True(fondos.All(f => f.sprite == fondos[0].sprite));
		}
		Assert.Equal("12345432101", orden);
		// After 22 km the enemy wait is down to 1.4 to 1.8 s.
		Assert.Equal(1.4f, enemigos.tiempoMin, 3);
		Assert.Equal(1.8f, enemigos.tiempoMax, 3);
		Llevar(37);
		// km follows the position even going back: 37 / 25 = 1.48.
		Assert.Equal(1.48f, stats.km);
	}

	[Fact]
	public void ElFondoSeRecolocaDetrasYNuncaSeAcaba()
	{
		Jugar(false);
		Transform[] piezas = GameObject.Find("Background").GetComponentsInChildren<SpriteRenderer>().Select(s => s.transform).ToArray();
		for (int i = 0; i < 10; i++)
		{
			Juego.Ordenes("wait 3");
			float camara = Camera.main.transform.position.x;
			// Every 3 s for 30 s, some piece is within 10.6 units of the camera.
			Assert.Contains(piezas, p => System.Math.Abs(p.position.x - camara) <= 10.6f);
		}
		Assert.True(piezas[0].position.x > piezas[2].position.x);
		// In the end piece 0 is 21.2 units ahead of piece 2, so pieces are moved to the front.
		Assert.Equal(21.2f, piezas[0].position.x - piezas[2].position.x, 2);
	}

	[Fact]
	public void LaPausaLoParaTodoHastaSeguirYMenuVuelveConElTiempoEnMarcha()
	{
		Jugar();
		Juego.Ordenes("wait 2");
		// The click at (625, 355) falls inside the pause button.
		string pausa = Juego.Ordenes("click 625 355", "wait 0.1", "screen");
		Assert.Contains("Button \"RESUME\"", pausa);
		Assert.Contains("Button \"MENU\"", pausa);
		CreateEnemysScript enemigos = Juego.Script<CreateEnemysScript>();
		float x = Jugador().position.x, contador = enemigos.contador;
		string sprite = Jugador().GetComponent<SpriteRenderer>().sprite.name;
		Juego.Ordenes("touch Began 600 120", "axis Vertical 1", "wait 3");
		// While paused, firing and tilt for 3 s change nothing: position, spawn counter and
		// animation frame stay the same.
		Assert.Equal(x, Jugador().position.x);
		Assert.Equal(0, Jugador().position.y);
		Assert.Equal(contador, enemigos.contador);
		Assert.Equal(sprite, Jugador().GetComponent<SpriteRenderer>().sprite.name);
		PauseScript pause = Juego.Script<PauseScript>();
		Assert.False(pause.music.activeSelf || pause.control.activeSelf || pause.disparar.activeSelf);

		// The axis is reset first so the player does not climb after RESUME at (200, 120).
		Juego.Ordenes("axis Vertical 0", "click 200 120", "wait 1");
		Assert.InRange(Jugador().position.x - x, 2.9f, 3.1f);
		Assert.True(pause.music.activeSelf && pause.control.activeSelf && pause.disparar.activeSelf);

		Assert.Contains("Button \"RESUME\"", Juego.Ordenes("key Escape", "wait 0.1", "screen"));
		// Escape pauses again; MENU at (450, 120) loads the menu with time running, timeScale 1.
		Assert.Contains("Loaded level MenuInicial", Juego.Ordenes("click 450 120", "wait 0.1"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LosSpritesCambianDeImagenCadaDecimaDeSegundo()
	{
		Jugar();
		SpriteRenderer[] sprites = { Jugador().GetComponent<SpriteRenderer>(), Esperar("Messi", "Ribery").GetComponent<SpriteRenderer>() };
		for (int i = 0; i < 4; i++)
		{
			string[] antes = sprites.Select(s => s.sprite.name).ToArray();
			Juego.Ordenes("wait 0.1");
			// Four times over, every 0.1 s, both the player and the enemy show a new frame.
			Assert.All(sprites, s => Assert.NotEqual(antes[System.Array.IndexOf(sprites, s)], s.sprite.name));
		}
	}
}
