/*
 * Stand-in for Unity's engine: the player loop. Motor runs one frame in Unity's order (Start,
 * 2D contacts, Update, coroutines, OnGUI once for each GUI event, destroys, a pending level load)
 * and finds the message methods by name as Unity does. Beside it the engine's statics: Time,
 * Screen, Input, Application, Resources, Debug, PlayerPrefs (kept in a file), coroutines and
 * WaitForSeconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Motor
	{
		public class Destruccion { public Object objeto; public float tiempo; }

		public const float paso = 1f/60;																			//un fotograma de 1/60 s
		public static List<GameObject> objetos = new List<GameObject>();											//los objetos de la escena
		public static List<Coroutine> rutinas = new List<Coroutine>();
		public static List<Destruccion> destrucciones = new List<Destruccion>();
		public static Dictionary<string, Action> escenas = new Dictionary<string, Action>();						//constructores de escena por nombre
		public static string nivelPendiente;
		public static bool terminado;																				//Application.Quit
		public static int fotograma;
		static Dictionary<string, MethodInfo> metodos = new Dictionary<string, MethodInfo>();

		// Llama al metodo de ese nombre, aunque sea privado, y devuelve lo que devuelva
		public static object Invocar(MonoBehaviour m, string nombre, object argumento = null)
		{
			string clave = m.GetType().FullName + "." + nombre;
			if (!metodos.TryGetValue(clave, out MethodInfo metodo))
			{
				metodos[clave] = metodo = m.GetType().GetMethod(nombre, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			return metodo?.Invoke(m, metodo.GetParameters().Length == 0 ? null : new[] { argumento });
		}

		// Un mensaje de Unity: si el metodo devuelve un IEnumerator corre como corrutina
		public static void Mensaje(MonoBehaviour m, string nombre, object argumento = null)
		{
			if ((object)m != null && Invocar(m, nombre, argumento) is IEnumerator rutina)
			{
				m.StartCoroutine(rutina);
			}
		}

		static List<MonoBehaviour> Comportamientos() { return objetos.SelectMany(o => o.componentes.OfType<MonoBehaviour>()).ToList(); }

		public static void Fotograma()
		{
			fotograma++;
			Time.deltaTime = paso*Time.timeScale;
			foreach (MonoBehaviour m in Comportamientos())
			{
				if (!m.iniciado && m.Vivo())
				{
					m.iniciado = true;
					Mensaje(m, "Start");
				}
			}
			Collider2D.Contactos();
			foreach (MonoBehaviour m in Comportamientos())
			{
				if (m.iniciado && m.Vivo()) Mensaje(m, "Update");
			}
			foreach (Coroutine c in rutinas.ToList())
			{
				c.Paso();
			}
			// OnGUI una vez por evento: el de la entrada del fotograma y el repintado; Input no cambia entre los dos
			foreach (EventType tipo in new[] { Input.teclas.Count > 0 ? EventType.KeyDown : EventType.Layout, EventType.Repaint })
			{
				Event.current = new Event { type = tipo, keyCode = Input.teclas.FirstOrDefault() };
				GUI.dibujos.Clear();
				foreach (MonoBehaviour m in Comportamientos())
				{
					if (m.iniciado && m.Vivo()) Mensaje(m, "OnGUI");
				}
				GUI.clic = null;
				GUI.tecleado = null;
			}
			Input.toques.Clear();
			Input.teclas.Clear();
			foreach (Destruccion d in destrucciones.ToList())
			{
				d.tiempo -= Time.deltaTime;
				if (d.tiempo <= 0)
				{
					destrucciones.Remove(d);
					if (d.objeto is GameObject o && !o.destruido) o.Destruir();
				}
			}
			if (nivelPendiente != null) Cargar(nivelPendiente);
		}

		// Destruye lo que no se guarda y construye la escena
		public static void Cargar(string nivel)
		{
			if (!escenas.ContainsKey(nivel)) throw new ArgumentException("Level '" + nivel + "' is not registered");
			nivelPendiente = null;
			foreach (GameObject o in objetos.Where(o => o.transform.parent == null && !o.guardar).ToList())
			{
				o.Destruir();
			}
			Debug.Log("Loaded level " + nivel);
			escenas[nivel]();
		}

		// Un objeto fuera de la escena, del que Instantiate saca copias
		public static GameObject Prefab(string nombre)
		{
			GameObject o = new GameObject(nombre) { enEscena = false };
			objetos.Remove(o);
			return o;
		}

		// Deja el motor como al arrancar, para otra partida en el mismo proceso
		public static void Reiniciar()
		{
			objetos.ToList().ForEach(o => o.Destruir());
			rutinas.Clear();
			destrucciones.Clear();
			Collider2D.tocando.Clear();
			Input.ejes.Clear();
			Time.timeScale = 1;
			nivelPendiente = null;
			terminado = false;
		}
	}

	public class Coroutine
	{
		public MonoBehaviour duenio;
		public IEnumerator rutina;
		public object espera;																						//lo que devolvio el ultimo yield
		public bool terminada;
		int fotograma;

		public void Avanzar()
		{
			if (rutina.MoveNext())
			{
				espera = rutina.Current;
				fotograma = Motor.fotograma;
			}
			else
			{
				terminada = true;
				Motor.rutinas.Remove(this);
			}
		}

		// Sigue una vez por fotograma, despues del fotograma en que espero
		public void Paso()
		{
			if (duenio.destruido)
			{
				terminada = true;
				Motor.rutinas.Remove(this);
				return;
			}
			if (fotograma == Motor.fotograma) return;
			if (espera is WaitForSeconds w && (w.segundos -= Time.deltaTime) > 0.0001f) return;
			if (espera is Coroutine c && !c.terminada) return;
			Avanzar();
		}
	}

	public class WaitForSeconds
	{
		public float segundos;
		public WaitForSeconds(float seconds) { segundos = seconds; }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 650;
		public static int height = 380;
	}

	public enum KeyCode { Escape = 27 }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;																					//pixeles, origen abajo a la izquierda
		public TouchPhase phase;
	}

	// Lo que fija quien llama antes de un fotograma; los ejes conservan su valor
	public static class Input
	{
		public static List<Touch> toques = new List<Touch>();
		public static HashSet<KeyCode> teclas = new HashSet<KeyCode>();
		public static Dictionary<string, float> ejes = new Dictionary<string, float>();

		public static int touchCount { get { return toques.Count; } }
		public static Touch GetTouch(int i) { return toques[i]; }
		public static float GetAxis(string eje) { return ejes.TryGetValue(eje, out float v) ? v : 0; }
		public static bool GetKeyDown(KeyCode tecla) { return teclas.Contains(tecla); }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Motor.nivelPendiente = name; }

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Motor.terminado = true;
		}
	}

	public static class Resources
	{
		public static Dictionary<string, Object> recursos = new Dictionary<string, Object>();
		public static Object Load(string path) { return recursos.TryGetValue(path, out Object r) ? r : null; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	// Guardado en un fichero de lineas clave<TAB>valor
	public static class PlayerPrefs
	{
		public static string fichero = "PlayerPrefs.txt";
		static Dictionary<string, string> datos;
		static string leido;

		static Dictionary<string, string> Datos()
		{
			if (leido != fichero)
			{
				leido = fichero;
				datos = File.Exists(fichero) ? File.ReadAllLines(fichero).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
			}
			return datos;
		}

		static void Poner(string clave, string valor)
		{
			Datos()[clave] = valor;
			File.WriteAllLines(fichero, datos.Select(p => p.Key + "\t" + p.Value));
		}

		static string Leer(string clave, string defecto) { return Datos().TryGetValue(clave, out string v) ? v : defecto; }

		public static bool HasKey(string key) { return Datos().ContainsKey(key); }
		public static void SetInt(string key, int value) { Poner(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Poner(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Poner(key, value); }
		public static int GetInt(string key) { return int.Parse(Leer(key, "0"), CultureInfo.InvariantCulture); }
		public static float GetFloat(string key) { return float.Parse(Leer(key, "0"), CultureInfo.InvariantCulture); }
		public static string GetString(string key) { return Leer(key, ""); }
	}
}
