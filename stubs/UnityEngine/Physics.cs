/*
 * Stand-in for Unity's engine: colliders. Physics.Raycast finds the nearest 3D box along a camera
 * ray; the 2D boxes report each new overlap once, as OnTriggerEnter2D when either is a trigger and
 * as OnCollisionEnter2D otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Behaviour { }

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}

	public static class Physics
	{
		// Los rayos van hacia +z, como los da Camera.ScreenPointToRay
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float mejor = float.MaxValue;
			foreach (BoxCollider c in Motor.objetos.Where(o => o.activeInHierarchy).SelectMany(o => o.componentes.OfType<BoxCollider>()).Where(c => c.enabled))
			{
				Vector3 centro = c.transform.position, mitad = Vector3.Scale(c.size, c.transform.lossyScale)/2;
				float distancia = Math.Max(centro.z - Math.Abs(mitad.z) - ray.origin.z, 0);
				if (Math.Abs(ray.origin.x - centro.x) <= Math.Abs(mitad.x) && Math.Abs(ray.origin.y - centro.y) <= Math.Abs(mitad.y)
					&& centro.z + Math.Abs(mitad.z) >= ray.origin.z && distancia < mejor)
				{
					mejor = distancia;
					hitInfo.point = ray.origin + ray.direction*distancia;
					hitInfo.collider = c;
				}
			}
			return (object)hitInfo.collider != null;
		}
	}

	public class Collision2D
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public static HashSet<(Collider2D, Collider2D)> tocando = new HashSet<(Collider2D, Collider2D)>();			//los pares que se tocaban el fotograma anterior

		public static void Contactos()
		{
			List<BoxCollider2D> cajas = Motor.objetos.Where(o => o.activeInHierarchy).SelectMany(o => o.componentes.OfType<BoxCollider2D>()).Where(c => c.enabled).ToList();
			Bounds[] zonas = cajas.Select(c => c.Zona()).ToArray();												//una vez por caja, no por par
			HashSet<(Collider2D, Collider2D)> ahora = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < cajas.Count; i++)
			{
				for (int j = i + 1; j < cajas.Count; j++)
				{
					if (Solapan(zonas[i], zonas[j]) && ahora.Add((cajas[i], cajas[j])) && !tocando.Contains((cajas[i], cajas[j])))
					{
						Avisar(cajas[i], cajas[j]);
						Avisar(cajas[j], cajas[i]);
					}
				}
			}
			tocando = ahora;
		}

		static bool Solapan(Bounds a, Bounds b)
		{
			return Math.Abs(a.center.x - b.center.x) < a.extents.x + b.extents.x && Math.Abs(a.center.y - b.center.y) < a.extents.y + b.extents.y;
		}

		static void Avisar(Collider2D a, Collider2D b)
		{
			foreach (MonoBehaviour m in a.gameObject.componentes.OfType<MonoBehaviour>().ToList())
			{
				if (a.isTrigger || b.isTrigger) Motor.Mensaje(m, "OnTriggerEnter2D", b);
				else Motor.Mensaje(m, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
			}
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		// La caja en el mundo: su tamaño por la escala, centrada en el objeto
		public Bounds Zona()
		{
			Vector3 s = transform.lossyScale;
			return new Bounds(transform.position, new Vector3(Math.Abs(size.x*s.x), Math.Abs(size.y*s.y), 0));
		}
	}
}
