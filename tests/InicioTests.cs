/*
 * The jobs from the start to the menus: the logo, the ads, each menu page, the game over that
 * saves the records, the tutorial, the hide-ad button and the GuardaCarga save/load panel.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds its own game with Juego, so records start empty unless a test copies a records
/// file over.
/// </summary>
public class InicioTests
{
	// Una partida terminada con esos km y muertes, como la termina HealthScript
	static string Terminar(float km, int kill)
	{
		// The stats are set before the game-over script is added, so that script finds these
		// values in place.
		StatsScripts stats = Juego.Script<StatsScripts>();
		stats.km = km;
		stats.kill = kill;
		new GameObject("Foreground").AddComponent<GameOverScript>();
		// One frame is enough for the test to expect the menu already loaded.
		return Juego.Ordenes("wait 0");
	}

	[Fact]
	public void ElLogoAbreElMenuA36SegundosYLosAnunciosEmpiezanUnaVez()
	{
		// At 3.5 s the menu is not loaded yet, and by 3.7 s it is, so it opens in between.
		string logo = Juego.Empezar() + Juego.Ordenes("wait 3.5");
		Assert.DoesNotContain("Loaded level MenuInicial", logo);
		string menu = Juego.Ordenes("wait 0.2", "screen");
		Assert.Contains("Loaded level MenuInicial", menu);
		Assert.Contains("Button \"PLAY\"", menu);
		Assert.Contains("AdBuddiz: interstitial ad shown", menu);
		string todo = logo + menu + Juego.Ordenes("wait 5");
		// The whole text up to five seconds into the menu is counted, so each ad message must
		// appear exactly once.
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(todo, "AdBuddiz: ad service started"));
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(todo, "Banner: created"));
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(todo, "Banner: enabled"));
		Assert.True(AdvertisementHandler.mostrando);
	}

	[Fact]
	public void GameOverGuardaElRecordSoloSiEsMejorYSumaSiempreLosTotales()
	{
		Juego.Menu();
		StatsScripts stats = Juego.Script<StatsScripts>();
		// Against empty records, 2.5 km and 3 kills are a record.
		Assert.Contains("Loaded level MenuInicial", Terminar(2.5f, 3));
		Assert.True(stats.record && stats.endGame);
		Assert.Equal(2.5f, PlayerPrefs.GetFloat("km"));
		Assert.Equal(3, PlayerPrefs.GetInt("kill"));

		// The record flag is cleared here so the next assert shows that a worse game does not set
		// it.
		stats.record = false;
		Terminar(2.5f, 1);
		Assert.False(stats.record);
		Assert.Equal(2.5f, PlayerPrefs.GetFloat("km"));
		Assert.Equal(3, PlayerPrefs.GetInt("kill"));
		// The best stays at 2.5 km and 3 kills, while the totals add up: 2.5 + 2.5 = 5 km and 3 +
		// 1 = 4 kills; LoadScript reads the same 5.
		Assert.Equal(5f, PlayerPrefs.GetFloat("kmTotal"));
		Assert.Equal(4, PlayerPrefs.GetInt("killTotal"));
		Assert.Equal(5f, Juego.Script<LoadScript>().kmTotal);
	}

	[Fact]
	public void LaPaginaDeInicioLlevaACadaPagina()
	{
		// The start-page buttons: (140, 120) PLAY, (320, 120) stats, (320, 210) objectives, (500,
		// 120) tutorial and (590, 340) quit; Escape is expected to quit as well.
		Assert.Contains("Loaded level Stage1", Juego.Menu("click 140 120"));
		Assert.Contains("Label \"Best\"", Juego.Menu("click 320 120"));
		Assert.Contains("Proximamente", Juego.Menu("click 320 210"));
		Assert.Contains("Loaded level Tutorial", Juego.Menu("click 500 120"));
		Juego.Menu("click 590 340");
		Assert.True(Motor.terminado);
		Juego.Menu("key Escape");
		Assert.True(Motor.terminado);
	}

	[Fact]
	public void LasEstadisticasMuestranLoQueGuardaronPartidasAnteriores()
	{
		string pagina = Juego.Menu("click 320 120");
		// A new records file shows zeros in both columns.
		Assert.Contains("Label \"0\" (150, 140, 130, 30)", pagina);
		Assert.Contains("Label \"0\" (366, 200, 130, 30)", pagina);

		Terminar(3.5f, 7);
		Terminar(1.25f, 2);
		string fichero = Path.GetTempFileName();
		File.Copy(PlayerPrefs.fichero, fichero, true);
		Juego.Empezar("Logo", fichero);
		Juego.Ordenes("wait 3.7");
		pagina = Juego.Ordenes("click 320 120", "wait 0.1", "screen");
		// Column x 150 holds the best values and x 366 the totals; row y 140 is km and y 200 is
		// kills. Best km is 3.5 and best kills 7, while the totals are 3.5 + 1.25 = 4.75 km and 7
		// + 2 = 9 kills.
		Assert.Contains("Label \"3.5\" (150, 140, 130, 30)", pagina);
		Assert.Contains("Label \"7\" (150, 200, 130, 30)", pagina);
		Assert.Contains("Label \"4.75\" (366, 140, 130, 30)", pagina);
		Assert.Contains("Label \"9\" (366, 200, 130, 30)", pagina);
		VuelveAlInicio("click 320 120");
	}

	// BACK vuelve a la pagina de inicio, y Escape tambien, sin salir del juego
	static void VuelveAlInicio(string boton)
	{
		// On the inner pages, (590, 340) is BACK, the spot where the start page has its quit
		// button, so the test expects PLAY and no quit.
		Assert.Contains("Button \"PLAY\"", Juego.Ordenes("click 590 340", "wait 0.1", "screen"));
		Juego.Ordenes(boton, "wait 0.1");
		// The page is opened again so that Escape is tried from it.
		string vuelta = Juego.Ordenes("key Escape", "wait 0.1", "screen");
		Assert.Contains("Button \"PLAY\"", vuelta);
		Assert.DoesNotContain("Application.Quit", vuelta);
	}

	[Fact]
	public void LosObjetivosMuestranSuTextoConElSalto()
	{
		string pagina = Juego.Menu("click 320 210");
		// The objectives text must keep its line break.
		Assert.Contains("las lagrimas...\n¡Y muchas mas novedades!", pagina);
		VuelveAlInicio("click 320 210");
	}

	[Fact]
	public void LaUltimaPartidaMuestraRecordOUltimaYSusBotones()
	{
		Juego.Menu();
		StatsScripts stats = Juego.Script<StatsScripts>();
		string pagina = Terminar(1.5f, 4) + Juego.Ordenes("wait 0.1", "screen");
		// 1.5 km against empty records shows NEW RECORD; (480, 190) goes to the start page and
		// clears the run's stats and flag.
		Assert.Contains("Label \"NEW RECORD\"", pagina);
		Assert.Contains("Label \"1.5\" (150, 140, 130, 30)", pagina);
		Assert.Contains("Label \"4\" (150, 200, 130, 30)", pagina);
		Assert.Contains("Button \"PLAY\"", Juego.Ordenes("click 480 190", "wait 0.1", "screen"));
		Assert.True(stats.km == 0 && stats.kill == 0 && !stats.record);

		pagina = Terminar(1, 1) + Juego.Ordenes("wait 0.1", "screen");
		// A worse game shows LAST instead; (480, 80) plays again and clears the stats.
		Assert.Contains("Label \"LAST\"", pagina);
		Assert.Contains("Loaded level Stage1", Juego.Ordenes("click 480 80", "wait 0"));
		Assert.True(stats.km == 0 && stats.kill == 0);

		Juego.Menu();
		Terminar(1, 1);
		// On the last-game page, (590, 340) quits.
		Juego.Ordenes("wait 0.1", "click 590 340", "wait 0.1");
		Assert.True(Motor.terminado);
	}

	[Fact]
	public void ElTutorialPasaSusCincoImagenesYVuelveAlMenu()
	{
		Assert.Contains("GUITexture Tutorial1", Juego.Menu("click 500 120") + Juego.Ordenes("wait 0.1", "screen"));
		for (int i = 2; i <= 5; i++)
		{
			// Each click at (590, 340) shows the next image, and after the fifth the menu loads.
			Assert.Contains("GUITexture Tutorial" + i, Juego.Ordenes("click 590 340", "wait 0.1", "screen"));
		}
		Assert.Contains("Loaded level MenuInicial", Juego.Ordenes("click 590 340", "wait 0.1"));
	}

	[Fact]
	public void ElBotonOcultaElAnuncioDuranteVeintitresSegundos()
	{
		Juego.Menu();
		// (325, 30) is the hide-ad button; the button itself disappears along with the banner.
		string oculto = Juego.Ordenes("touch Began 325 30", "wait 0.1", "screen");
		Assert.Contains("Banner: hidden", oculto);
		Assert.DoesNotContain("GUITexture OcultarPubli", oculto);
		Assert.False(AdvertisementHandler.mostrando);
		// Still hidden after 22.9 s and shown again by 23.3 s, so the ad comes back at about 23 s.
		Assert.DoesNotContain("Banner: shown", Juego.Ordenes("wait 22.9"));
		string visto = Juego.Ordenes("wait 0.4", "screen");
		Assert.Contains("Banner: shown", visto);
		Assert.Contains("GUITexture OcultarPubli", visto);
		Assert.True(AdvertisementHandler.mostrando);
	}

	[Fact]
	public void GuardaCargaGuardaElNombreYLoCargaEnOtraPartida()
	{
		Juego.Empezar("GuardaCarga");
		Assert.Contains("TextField \"\" (0, 520, 200, 70)", Juego.Ordenes("click 100 340", "wait 0.1", "screen"));
		// After text is typed at (100, 30) and (100, 150) is clicked, the page opened at (100,
		// 340) shows the name; the second start, with a copy of the records file, shows the name
		// survives a restart.
		Juego.Ordenes("click 100 30", "type Ana", "wait 0.1", "click 100 150", "wait 0.1");
		Assert.Contains("TextField \"Ana\" (0, 520, 200, 70)", Juego.Ordenes("click 100 340", "wait 0.1", "screen"));

		string fichero = Path.GetTempFileName();
		File.Copy(PlayerPrefs.fichero, fichero, true);
		Juego.Empezar("GuardaCarga", fichero);
		Assert.Contains("TextField \"Ana\" (0, 520, 200, 70)", Juego.Ordenes("click 100 340", "wait 0.1", "screen"));
	}
}
