/*
 * Stand-in for the game's Unity scenes and prefabs, which are engine assets: each scene's objects
 * are built here in code, with the scripts of src/ set up as the editor would. The art and sounds
 * are blank placeholders that hold only a name (sprites also a size in world units).
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds every scene in code: Registrar maps each scene name to a builder method in Motor.escenas,
/// and Motor.Cargar runs that builder after it destroys the previous scene's top-level objects that
/// are not kept. Objects made with Motor.Prefab stay out of the scene list, so the components added
/// to them get no Awake until Instantiate copies them into the scene. Stage1 connects the whole
/// level: the player with its weapon, tear counter, lives, distance and animation, the enemy and
/// tear-bottle spawners that copy those prefabs, and the pause, particle and sound helpers on a
/// shared Scripts object.
/// </summary>
public static class Escenas
{
	public static void Registrar()
	{
		Motor.escenas["Logo"] = Logo;
		Motor.escenas["MenuInicial"] = MenuInicial;
		Motor.escenas["Tutorial"] = Tutorial;
		Motor.escenas["GuardaCarga"] = GuardaCargaEscena;
		Motor.escenas["Stage1"] = Stage1;
	}

	static Texture2D Textura(string nombre) { return new Texture2D { name = nombre }; }
	static AudioClip Sonido(string nombre) { return new AudioClip { name = nombre }; }
	static Sprite Imagen(string nombre, float ancho, float alto) { return new Sprite { name = nombre, size = new Vector2(ancho, alto) }; }

	static GameObject Camara(float x, float tamanio)
	{
		GameObject camara = new GameObject("Main Camera") { tag = "MainCamera" };
		camara.transform.position = new Vector3(x, 0, -10);
		camara.AddComponent<Camera>().orthographicSize = tamanio;
		return camara;
	}

	// Un GUITexture en el centro de la pantalla (posicion en coordenadas de la vista)
	static GUITexture Panel(string nombre, Texture2D textura)
	{
		GameObject objeto = new GameObject(nombre);
		objeto.transform.position = new Vector3(0.5f, 0.5f, 0);
		GUITexture guiTexture = objeto.AddComponent<GUITexture>();
		guiTexture.texture = textura;
		guiTexture.pixelInset = new Rect(-Screen.width/2, -Screen.height/2, Screen.width, Screen.height);
		return guiTexture;
	}

	// Lo que vive toda la partida se crea aqui, en la escena que se carga una sola vez
	static void Logo()
	{
		Camara(0, 5);
		Panel("Logo", Textura("Logo")).gameObject.AddComponent<LogoScript>();
		GameObject stats = new GameObject("Stats");
		stats.AddComponent<StatsScripts>();
		stats.AddComponent<LoadScript>();
		GameObject anuncios = new GameObject("Anuncios");
		anuncios.AddComponent<IniciarAdBuddizScript>();
		anuncios.AddComponent<AdvertisementManager>();
		Panel("OcultarPubli", Textura("OcultarPubli")).gameObject.AddComponent<OcultarPubliScript>();
	}

	static void MenuInicial()
	{
		Camara(0, 5);
		GameObject menu = new GameObject("Menu");
		MenuScript menuScript = menu.AddComponent<MenuScript>();
		menuScript.boton = Sonido("boton");
		menuScript.salto = "\n";
		menu.AddComponent<MostrarAdBuddizScript>();
	}

	static void Tutorial()
	{
		Camara(0, 5);
		TutorialScript tutorial = Panel("Tutorial", null).gameObject.AddComponent<TutorialScript>();
		tutorial.imagenes = Enumerable.Range(1, 5).Select(i => Textura("Tutorial" + i)).ToArray();
		tutorial.boton = Sonido("boton");
	}

	static void GuardaCargaEscena()
	{
		Camara(0, 5);
		new GameObject("GuardaCarga").AddComponent<GuardaCarga>();
	}

	// Una caja 3D hija de la camara, donde CameraScript lanza los toques
	static GameObject Zona(GameObject camara, string nombre, float x, float y, float z, float ancho, float alto)
	{
		GameObject zona = new GameObject(nombre) { tag = nombre };
		zona.transform.parent = camara.transform;
		zona.transform.localPosition = new Vector3(x, y, z);
		zona.AddComponent<BoxCollider>().size = new Vector3(ancho, alto, 1);
		return zona;
	}

	// Sprite y BoxCollider2D del mismo tamaño
	static GameObject Cuerpo(GameObject objeto, Sprite sprite, bool trigger)
	{
		objeto.AddComponent<SpriteRenderer>().sprite = sprite;
		BoxCollider2D caja = objeto.AddComponent<BoxCollider2D>();
		caja.size = sprite.size;
		caja.isTrigger = trigger;
		return objeto;
	}

	static GameObject Disparo(string nombre, float velocidad)
	{
		GameObject disparo = Cuerpo(Motor.Prefab(nombre), Imagen(nombre, 0.5f, 0.5f), true);
		disparo.AddComponent<ShotScript>();
		disparo.AddComponent<MoveScript>().speed = new Vector2(velocidad, 0);
		return disparo;
	}

	static GameObject Enemigo(string nombre, Transform disparoEnemigo)
	{
		GameObject enemigo = Cuerpo(Motor.Prefab(nombre), Imagen(nombre + "1", 1.5f, 1.5f), false);
		enemigo.tag = "Enemy";
		enemigo.AddComponent<HealthScript>().isEnemy = true;
		enemigo.AddComponent<MoveScript>();
		enemigo.AddComponent<EnemyScript>();
		AnimationScript animacion = enemigo.AddComponent<AnimationScript>();
		animacion.imagen1 = enemigo.GetComponent<SpriteRenderer>().sprite;
		animacion.imagen2 = Imagen(nombre + "2", 1.5f, 1.5f);
		GameObject arma = Motor.Prefab("Arma");
		arma.transform.parent = enemigo.transform;
		arma.transform.localRotation = new Quaternion(0, 0, 1, 0);											//girada 180 grados: dispara hacia la izquierda
		WeaponScript weapon = arma.AddComponent<WeaponScript>();
		weapon.shotPrefab = disparoEnemigo;
		weapon.shootingRate = 2;
		return enemigo;
	}

	static ParticleSystem Particulas(string nombre, float vida)
	{
		ParticleSystem particulas = Motor.Prefab(nombre).AddComponent<ParticleSystem>();
		particulas.startLifetime = vida;
		return particulas;
	}

	// La vista mide 12.4 de alto por 21.2 de ancho; el jugador va en su borde izquierdo
	static void Stage1()
	{
		GameObject camara = Camara(10, 6.2f);
		Zona(camara, "Fondo", 0, 0, 11, 21.3f, 12.5f);
		GameObject control = Zona(camara, "Control", -8.6f, 0, 10, 4, 12.4f);
		GameObject disparar = Zona(camara, "Disparar", 8.6f, -2.2f, 10, 4, 3);

		Texture2D[] numeros = Enumerable.Range(0, 41).Select(i => Textura("" + i)).ToArray();
		GameObject music = new GameObject("Music");
		GameObject scripts = new GameObject("Scripts");

		GameObject background = new GameObject("Background");
		ScrollingScript fondoScroll = background.AddComponent<ScrollingScript>();
		fondoScroll.isLooping = true;
		fondoScroll.speed = new Vector2(1, 0);
		fondoScroll.direction = new Vector2(1, 0);
		Sprite[] fondos = Enumerable.Range(0, 6).Select(i => Imagen("Fondo" + i, 21.2f, 12.4f)).ToArray();
		GameObject[] piezas = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			piezas[i] = new GameObject("Fondo" + (i + 1));
			piezas[i].transform.parent = background.transform;
			piezas[i].transform.position = new Vector3(10 + 21.2f*i, 0, 1);
			piezas[i].AddComponent<SpriteRenderer>().sprite = fondos[0];
		}

		GameObject foreground = new GameObject("Foreground");
		ScrollingScript scroll = foreground.AddComponent<ScrollingScript>();
		scroll.isLinkedToCamera = true;
		scroll.speed = new Vector2(3, 0);
		scroll.direction = new Vector2(1, 0);

		GameObject player = Cuerpo(new GameObject("Player") { tag = "Player" }, Imagen("Player1", 1.5f, 1.5f), false);
		player.transform.parent = foreground.transform;
		player.AddComponent<PlayerScript>();
		WeaponScript weapon = player.AddComponent<WeaponScript>();
		weapon.shotPrefab = Disparo("Lagrima", 10).transform;
		weapon.shootingRate = 0.25f;
		weapon.posicionDisparo = new Vector3(1, 0, 0);
		LagrimasScript lagrimas = player.AddComponent<LagrimasScript>();
		lagrimas.lagrimas = 20;
		lagrimas.cantidadLagrimas = Panel("Lagrimas", null);
		lagrimas.numeros = numeros;
		HealthScript health = player.AddComponent<HealthScript>();
		health.isEnemy = false;
		health.hp = 10;
		VidasScript vidas = player.AddComponent<VidasScript>();
		vidas.cantidadVidas = Panel("Vidas", null);
		vidas.numeros = numeros;
		DistanceScript distance = player.AddComponent<DistanceScript>();
		GameObject kilometraje = new GameObject("Kilometraje");
		kilometraje.transform.position = new Vector3(0.5f, 0.5f, 0);
		distance.kilometraje = kilometraje.AddComponent<GUIText>();
		distance.scripts = scripts;
		distance.background = piezas;
		distance.fondo = fondos;
		AnimationScript animacion = player.AddComponent<AnimationScript>();
		animacion.imagen1 = player.GetComponent<SpriteRenderer>().sprite;
		animacion.imagen2 = Imagen("Player2", 1.5f, 1.5f);
		camara.AddComponent<CameraScript>().player = player;

		Transform disparoEnemigo = Disparo("DisparoEnemigo", 8).transform;
		CreateEnemysScript enemigos = scripts.AddComponent<CreateEnemysScript>();
		enemigos.player = player;
		enemigos.foreground = foreground;
		enemigos.messiPrefab = Enemigo("Messi", disparoEnemigo).transform;
		enemigos.riberyPrefab = Enemigo("Ribery", disparoEnemigo).transform;
		CreateLagrimasScript botes = scripts.AddComponent<CreateLagrimasScript>();
		botes.player = player;
		botes.foreground = foreground;
		GameObject bote = Cuerpo(Motor.Prefab("BoteLagrimas"), Imagen("BoteLagrimas", 1, 1), true);
		bote.AddComponent<BoteLagrimasScript>();
		bote.AddComponent<MoveScript>();
		botes.lagrimasPrefab = bote.transform;
		PauseScript pause = scripts.AddComponent<PauseScript>();
		pause.control = control;
		pause.disparar = disparar;
		pause.music = music;
		pause.boton = Sonido("boton");
		SpecialEffectsHelper efectos = scripts.AddComponent<SpecialEffectsHelper>();
		efectos.smokeEffect = Particulas("Humo", 1);
		efectos.fireEffect = Particulas("Fuego", 0.5f);
		efectos.impactoEffect = Particulas("Impacto", 0.3f);
		efectos.boteEffect = Particulas("Brillo", 0.5f);
		SoundEffectsHelper sonidos = scripts.AddComponent<SoundEffectsHelper>();
		sonidos.playerShotSound = Sonido("disparo");
		sonidos.playerNoShotSound = Sonido("sinLagrimas");
		sonidos.enemyShotSound = Sonido("disparoEnemigo");
		sonidos.impactoSound = Sonido("impacto");
		sonidos.explosionSound = Sonido("explosion");
		sonidos.boteLagrimasSound = Sonido("bote");
	}
}
