/*
 * Stand-in for Unity's engine: what is seen and heard. An orthographic Camera and the view test
 * (GeometryUtility), sprites with their bounds, GUIText and GUITexture, the immediate-mode GUI and
 * its events (the GUI keeps every draw of the frame so that the host can print the screen), and
 * the assets (Sprite, Texture2D, AudioClip, GUISkin, ParticleSystem), which hold only a name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;																			//media altura de la vista

		public static Camera main
		{
			get { return Motor.objetos.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		// (0,0) es la esquina de abajo a la izquierda de la vista y (1,1) la de arriba a la derecha; z es la distancia
		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			float alto = orthographicSize, ancho = orthographicSize*Screen.width/Screen.height;
			return new Vector3(c.x + (2*position.x - 1)*ancho, c.y + (2*position.y - 1)*alto, c.z + position.z);
		}

		// Un rayo desde ese pixel hacia delante, +z
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ViewportToWorldPoint(new Vector3(position.x/Screen.width, position.y/Screen.height, 0)), new Vector3(0, 0, 1));
		}
	}

	public static class GeometryUtility
	{
		// Izquierda, derecha, abajo, arriba, cerca y lejos, con la normal hacia dentro de la vista
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			Vector3 min = camera.ViewportToWorldPoint(new Vector3(0, 0, 0.3f)), max = camera.ViewportToWorldPoint(new Vector3(1, 1, 1000));
			return new[] { new Plane(new Vector3(1, 0, 0), min), new Plane(new Vector3(-1, 0, 0), max), new Plane(new Vector3(0, 1, 0), min),
				new Plane(new Vector3(0, -1, 0), max), new Plane(new Vector3(0, 0, 1), min), new Plane(new Vector3(0, 0, -1), max) };
		}

		// Falso solo si la caja queda entera fuera de algun plano
		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			foreach (Plane p in planes)
			{
				Vector3 n = p.normal, e = bounds.extents;
				Vector3 esquina = bounds.center + new Vector3(n.x < 0 ? -e.x : e.x, n.y < 0 ? -e.y : e.y, n.z < 0 ? -e.z : e.z);
				if (Vector3.Dot(n, esquina) + p.distance < 0) return false;
			}
			return true;
		}
	}

	public abstract class Renderer : Component
	{
		public abstract Bounds bounds { get; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;

		// El tamaño del sprite por la escala del objeto, centrado en su posicion
		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				return new Bounds(transform.position, new Vector3(Math.Abs(sprite.size.x*s.x), Math.Abs(sprite.size.y*s.y), 0));
			}
		}
	}

	public class Sprite : Object
	{
		public Vector2 size = new Vector2(1, 1);																	//tamaño en unidades del mundo
	}

	public class Texture2D : Object { }
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Debug.Log("Sound: " + clip.name); }
	}

	public class ParticleSystem : Component
	{
		public float startLifetime = 1;
	}

	public class GUIText : Behaviour
	{
		public string text;
		public int fontSize;
		public Vector2 pixelOffset;
	}

	public class GUITexture : Behaviour
	{
		public Texture2D texture;
		public Rect pixelInset;

		// La posicion del objeto se lee en coordenadas de la vista (0 a 1) y pixelInset la desplaza en pixeles
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			return new Rect(p.x*Screen.width + pixelInset.x, p.y*Screen.height + pixelInset.y, pixelInset.width, pixelInset.height).Contains(screenPosition);
		}
	}

	public class GUIStyleState { public Color textColor; }

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle();
		public GUIStyle label = new GUIStyle();
	}

	public enum EventType { Layout, KeyDown, Repaint }

	// El evento de GUI que OnGUI atiende
	public class Event
	{
		public static Event current;
		public EventType type;
		public KeyCode keyCode;
	}

	// Los rectangulos tienen su origen arriba a la izquierda
	public static class GUI
	{
		public static GUISkin skin;
		public static Vector2? clic;																				//el clic de este fotograma
		public static string tecleado;																				//lo tecleado en este fotograma
		public static Rect? foco;																					//el campo de texto que recibe lo tecleado
		public static List<string> dibujos = new List<string>();													//lo dibujado en el fotograma

		static bool Dibujar(string tipo, Rect r, string texto)
		{
			dibujos.Add(tipo + " \"" + texto + "\" " + r);
			return clic.HasValue && r.Contains(clic.Value);
		}

		public static bool Button(Rect position, string text) { return Dibujar("Button", position, text); }
		public static void Label(Rect position, string text) { Dibujar("Label", position, text); }
		public static void Box(Rect position, string text) { Dibujar("Box", position, text); }

		public static string TextField(Rect position, string text)
		{
			if (clic.HasValue && position.Contains(clic.Value)) foco = position;
			if (tecleado != null && foco.Equals(position)) text += tecleado;
			Dibujar("TextField", position, text);
			return text;
		}
	}
}
