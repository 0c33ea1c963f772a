/*
 * Stand-in for the Unity player program: it registers the scenes (Escenas) and the GUI skins,
 * loads the first scene and runs frames of 1/60 s, reading one command a line from standard input
 * in place of the touch screen: wait S, click X Y, type TEXT, key NAME, axis NAME V,
 * touch PHASE X Y, screen, quit.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Programa
{
	public static void Main(string[] args)
	{
		Preparar(args.Length > 0 ? args[0] : "Logo");
		string linea;
		while (!Motor.terminado && (linea = Console.ReadLine()) != null)
		{
			Ejecutar(linea);
		}
	}

	// Registra escenas y recursos y carga la primera escena
	public static void Preparar(string escena)
	{
		Motor.Reiniciar();
		Escenas.Registrar();
		Resources.recursos["GUISkin"] = new GUISkin { name = "GUISkin" };
		Resources.recursos["GUISkinPause"] = new GUISkin { name = "GUISkinPause" };
		Motor.Cargar(escena);
	}

	static float Numero(string texto) { return float.Parse(texto, CultureInfo.InvariantCulture); }

	// Una orden; la entrada vale para el primer fotograma del siguiente wait
	public static void Ejecutar(string linea)
	{
		string[] p = linea.Trim().Split(' ');
		switch (p[0])
		{
			case "wait":
				for (int i = Math.Max(1, (int)Math.Round(Numero(p[1])/Motor.paso)); i > 0 && !Motor.terminado; i--)
				{
					Motor.Fotograma();
				}
				break;
			case "click":
				GUI.clic = new Vector2(Numero(p[1]), Numero(p[2]));
				break;
			case "type":
				GUI.tecleado = linea.Trim().Substring(4).TrimStart();
				break;
			case "key":
				Input.teclas.Add(Enum.Parse<KeyCode>(p[1]));
				break;
			case "axis":
				Input.ejes[p[1]] = Numero(p[2]);
				break;
			case "touch":
				Input.toques.Add(new Touch { phase = Enum.Parse<TouchPhase>(p[1]), position = new Vector2(Numero(p[2]), Numero(p[3])) });
				break;
			case "screen":
				Pantalla();
				break;
			case "quit":
				Motor.terminado = true;
				break;
			default:
				Console.WriteLine("Unknown command: " + linea);
				break;
		}
	}

	// Lo que mostro el ultimo fotograma
	static void Pantalla()
	{
		GUI.dibujos.ForEach(Console.WriteLine);
		foreach (GameObject o in Motor.objetos.Where(o => o.activeInHierarchy).ToList())
		{
			GUIText texto = o.GetComponent<GUIText>();
			GUITexture textura = o.GetComponent<GUITexture>();
			SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
			if (texto != null && texto.enabled) Console.WriteLine("GUIText \"" + texto.text + "\"");
			if (textura != null && textura.enabled) Console.WriteLine("GUITexture " + (textura.texture == null ? "none" : textura.texture.name));
			if (sprite != null && Camera.main != null && sprite.IsVisibleFrom(Camera.main))
			{
				Console.WriteLine("Sprite " + o.name + " " + o.transform.position + " " + sprite.sprite.name);
			}
		}
	}
}
