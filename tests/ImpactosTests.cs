/*
 * The jobs of the hits in Stage1: tear pickups with their cap, shots that hurt only the other side,
 * ramming, the player's death and the game over that follows, and the effects' lifetime.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The tests share static engine state, such as Motor.objetos and PlayerPrefs, so each one starts
/// its own game through Juego, and Juego's assembly attribute keeps the tests from running in
/// parallel.
/// </summary>
public class ImpactosTests
{
	static Transform Jugador() { return GameObject.Find("Player").transform; }
	/// <summary>
	/// Clonar adds "(Clone)" only to the top object of a copy, so children keep their plain names
	/// and are not counted; an object leaves Motor.objetos once it is destroyed, so only live
	/// copies are counted.
	/// </summary>
	static int Clones(string nombre) { return Motor.objetos.Count(o => o.name == nombre + "(Clone)"); }

	// PLAY desde el menu, sin enemigos que lleguen solos
	static void Jugar()
	{
		// The click at (140, 120) is PLAY; InicioTests checks that it loads Stage1.
		Juego.Menu("click 140 120");
		// With the spawner off, no random enemy hits the player or takes a shot, so every enemy in
		// these tests is placed by hand with Poner.
		Juego.Script<CreateEnemysScript>().enabled = false;
	}

	// Una copia del prefab, delante del jugador, en su capa
	static Transform Poner(Transform prefab, float x, float y)
	{
		// Instantiating a Transform returns the Transform of the copy, found at the same component
		// index, after Awake has run on every MonoBehaviour the copy holds.
		Transform copia = (Transform)Object.Instantiate(prefab);
		// The position is set before the parent because the parent setter keeps the world
		// position; with the player at x 10 and an offset of 3, the copy stays at world x 13
		// wherever Foreground is.
		copia.position = Jugador().position + new Vector3(x, y, 0);
		copia.parent = GameObject.Find("Foreground").transform;
		return copia;
	}

	static Transform Messi() { return Juego.Script<CreateEnemysScript>().messiPrefab; }

	// Avanza de 0.05 en 0.05 segundos, tres como mucho, hasta que se cumple; devuelve lo escrito
	static string Hasta(System.Func<bool> condicion)
	{
		string salida = "";
		// The condition is checked before each step, so no time passes if it already holds; 60
		// steps of 0.05 give at most 3 seconds.
		for (int i = 0; i < 60 && !condicion(); i++)
		{
			// The output of every step is kept, so sounds printed while waiting can still be
			// checked.
			salida += Juego.Ordenes("wait 0.05");
		}
		return salida;
	}

	[Fact]
	public void LaBotellaDaSusLagrimasHastaVeinteYSeQuita()
	{
		Jugar();
		LagrimasScript lagrimas = Juego.Script<LagrimasScript>();
		// From 5, a bottle is expected to give 10 (5 to 15); the second bottle starts from 15 and
		// must stop at 20, not 25.
		lagrimas.lagrimas = 5;
		Transform bote = Poner(Juego.Script<CreateLagrimasScript>().lagrimasPrefab, 3, 0);
		string salida = Juego.Ordenes("wait 0.6", "screen");
		Assert.Equal(15, lagrimas.lagrimas);
		// Object's == treats a destroyed object as null, so the test needs no fresh lookup to see
		// the bottle gone.
		Assert.True(bote == null);
		Assert.Contains("Sound: bote", salida);
		Assert.Contains("GUITexture 15", salida);
		Assert.Equal(1, Clones("Brillo"));

		lagrimas.lagrimas = 15;
		Poner(Juego.Script<CreateLagrimasScript>().lagrimasPrefab, 3, 0);
		Juego.Ordenes("wait 1");
		Assert.Equal(20, lagrimas.lagrimas);
	}

	[Fact]
	public void LosDisparosDelJugadorMatanEnemigosYLosDelEnemigoNo()
	{
		Jugar();
		Transform enemigo = Poner(Messi(), 6, 0);
		// With its speed at zero the enemy stays in place, and the player's shots reach it at a
		// known distance.
		enemigo.GetComponent<MoveScript>().speed = new Vector2(0, 0);
		HealthScript vida = enemigo.GetComponent<HealthScript>();
		Juego.Ordenes("wait 0.2");
		// After 0.2 s the enemy has fired once, and its own shot has not lowered its hp from 2.
		Assert.Equal(2, vida.hp);
		Assert.Equal(1, Clones("DisparoEnemigo"));

		// (600, 120) is the fire zone; "wait 0" runs one frame between Began and Ended so the
		// touch is seen.
		Juego.Ordenes("touch Began 600 120", "wait 0", "touch Ended 600 120");
		Hasta(() => vida.hp < 2);
		Assert.Equal(1, vida.hp);
		// The tear that hit is gone, and one Impacto effect has taken its place.
		Assert.Equal(0, Clones("Lagrima"));
		Assert.Equal(1, Clones("Impacto"));
		string muerte = Juego.Ordenes("touch Began 600 120", "wait 0", "touch Ended 600 120");
		// A second hit takes hp from 1 to 0; the extra frame's output is added to the text that is
		// checked.
		muerte += Hasta(() => enemigo == null) + Juego.Ordenes("wait 0");
		Assert.True(enemigo == null);
		Assert.Contains("Sound: explosion", muerte);
		// An explosion leaves one Humo and one Fuego, the same pair
		// LosEfectosSeQuitanAlAcabarSuVida counts.
		Assert.True(Clones("Humo") == 1 && Clones("Fuego") == 1);
		Assert.Equal(1, Juego.Script<StatsScripts>().kill);
	}

	[Fact]
	public void ElDisparoEnemigoHiereAlJugadorYElPropioNo()
	{
		Jugar();
		HealthScript vida = Jugador().GetComponent<HealthScript>();
		// The player's own shot, held still on the player, must neither hurt the player nor be
		// used up.
		Transform propio = Poner(Juego.Script<WeaponScript>().shotPrefab, 0, 0);
		propio.GetComponent<MoveScript>().speed = new Vector2(0, 0);
		Juego.Ordenes("wait 0.2");
		Assert.Equal(10, vida.hp);
		Assert.False(propio == null);

		Poner(Messi(), 8, 0);
		string salida = Juego.Ordenes("wait 0.7", "screen");
		// The enemy placed 8 units ahead hits within 0.7 s: hp goes from 10 to 9, and the HUD
		// shows 9.
		Assert.Equal(9, vida.hp);
		Assert.Contains("Sound: impacto", salida);
		Assert.Contains("GUITexture 9", salida);
		Assert.Equal(1, Clones("Impacto"));
	}

	[Fact]
	public void ChocarConUnEnemigoQuitaCincoYLoCuentaComoMuerto()
	{
		Jugar();
		// The offset (2.5, 1.2) brings the enemy onto the player within 0.3 s; a ram takes hp from
		// 10 to 5.
		Transform enemigo = Poner(Messi(), 2.5f, 1.2f);
		string salida = Juego.Ordenes("wait 0.3");
		Assert.Equal(5, Jugador().GetComponent<HealthScript>().hp);
		Assert.True(enemigo == null);
		Assert.Contains("Sound: explosion", salida);
		Assert.Equal(1, Juego.Script<StatsScripts>().kill);
	}

	[Fact]
	public void AlMorirLaPartidaTerminaYLosRecordsQuedanGuardados()
	{
		Jugar();
		// At 1 hp, the ram's cost of five kills the player.
		Jugador().GetComponent<HealthScript>().hp = 1;
		Poner(Messi(), 2.5f, 1.2f);
		string muerte = Juego.Ordenes("wait 0.3");
		Assert.Contains("Sound: explosion", muerte);
		// The game over is not immediate: the menu loads only during the next 0.3 s.
		Assert.DoesNotContain("Loaded level MenuInicial", muerte);
		string pagina = Juego.Ordenes("wait 0.3", "screen");
		Assert.Contains("Loaded level MenuInicial", pagina);
		Assert.Contains("Label \"NEW RECORD\"", pagina);
		// The label at (150, 200) is the best kill count, as InicioTests checks with other values.
		Assert.Contains("Label \"1\" (150, 200, 130, 30)", pagina);
		Assert.Equal(1, PlayerPrefs.GetInt("kill"));
		Assert.Equal(1, PlayerPrefs.GetInt("killTotal"));
		float km = PlayerPrefs.GetFloat("km");
		Assert.True(km > 0);

		// On the last-game page, (480, 80) starts a new run, so kills go back to 0 and the player
		// starts near x 0.
		Juego.Ordenes("click 480 80", "wait 0");
		Assert.Equal(0, Juego.Script<StatsScripts>().kill);
		Assert.InRange(Jugador().position.x, 0, 0.1f);

		string fichero = System.IO.Path.GetTempFileName();
		// Juego.Empezar with a file path reads that file, so a copy of the records file lets a
		// fresh start from Logo show what the run saved.
		System.IO.File.Copy(PlayerPrefs.fichero, fichero, true);
		Juego.Empezar("Logo", fichero);
		Juego.Ordenes("wait 3.7");
		string estadisticas = Juego.Ordenes("click 320 120", "wait 0.1", "screen");
		// The km label must be the saved float in its default text form.
		Assert.Contains("Label \"" + km + "\" (150, 140, 130, 30)", estadisticas);
		Assert.Contains("Label \"1\" (366, 200, 130, 30)", estadisticas);
	}

	[Fact]
	public void LosEfectosSeQuitanAlAcabarSuVida()
	{
		Jugar();
		Juego.Script<SpecialEffectsHelper>().Explosion(Jugador().position);
		Juego.Script<SpecialEffectsHelper>().Impacto(Jugador().position);
		Juego.Ordenes("wait 0.2");
		// The effects are counted at 0.2, 0.4, 0.6 and 1.1 s: Impacto goes first, then Fuego, then
		// Humo.
		Assert.Equal(3, Clones("Humo") + Clones("Fuego") + Clones("Impacto"));
		Juego.Ordenes("wait 0.2");
		Assert.Equal(2, Clones("Humo") + Clones("Fuego"));
		Assert.Equal(0, Clones("Impacto"));
		Juego.Ordenes("wait 0.2");
		Assert.Equal(1, Clones("Humo"));
		Assert.Equal(0, Clones("Fuego"));
		Juego.Ordenes("wait 0.5");
		Assert.Equal(0, Clones("Humo"));
	}
}
