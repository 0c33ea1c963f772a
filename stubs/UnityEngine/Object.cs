/*
 * Stand-in for Unity's engine: the object model. Object, with Unity's rule that a destroyed object
 * compares equal to null; GameObject with its components, tag and active state; Component and its
 * shortcuts; Behaviour, MonoBehaviour with coroutines; Transform with parent and children.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public bool destruido;																						//true una vez destruido: desde entonces es igual a null

		public static bool operator ==(Object a, Object b)
		{
			bool aNulo = (object)a == null || a.destruido;
			bool bNulo = (object)b == null || b.destruido;
			return aNulo || bNulo ? aNulo && bNulo : (object)a == (object)b;
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return (object)this == o; }
		public override int GetHashCode() { return base.GetHashCode(); }

		// Se destruye al final del fotograma, o pasados esos segundos de tiempo escalado
		public static void Destroy(Object obj, float t = 0) { Motor.destrucciones.Add(new Motor.Destruccion { objeto = obj, tiempo = t }); }

		// El objeto mismo, o el de un componente
		static GameObject ObjetoDe(Object obj) { return (obj as GameObject) ?? ((Component)obj).gameObject; }

		// Un componente guarda su objeto, y con el a sus hijos, al cargar otro nivel
		public static void DontDestroyOnLoad(Object obj) { ObjetoDe(obj).guardar = true; }

		public static Object Instantiate(Object original)
		{
			GameObject origen = ObjetoDe(original);
			GameObject copia = origen.Clonar(null);
			foreach (MonoBehaviour m in copia.GetComponentsInChildren<MonoBehaviour>())
			{
				Motor.Mensaje(m, "Awake");
			}
			return original is GameObject ? copia : copia.componentes[origen.componentes.IndexOf((Component)original)];
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copia = Instantiate(original);
			Transform t = ObjetoDe(copia).transform;
			t.position = position;
			t.rotation = rotation;
			return copia;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public bool guardar;																						//DontDestroyOnLoad
		public bool enEscena = true;																				//un prefab no esta en la escena
		public Transform transform;
		public List<Component> componentes = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Motor.objetos.Add(this);
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool valor) { activeSelf = valor; }

		public static GameObject Find(string name)
		{
			return Motor.objetos.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			componentes.Add(c);
			if (enEscena)
			{
				Motor.Mensaje(c as MonoBehaviour, "Awake");
			}
			return c;
		}

		public T GetComponent<T>() where T : Component { return componentes.OfType<T>().FirstOrDefault(); }

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> lista = componentes.OfType<T>().ToList();
			for (int i = 0; i < transform.childCount; i++)
			{
				lista.AddRange(transform.GetChild(i).gameObject.GetComponentsInChildren<T>());
			}
			return lista.ToArray();
		}

		// Copia el objeto con sus hijos y los valores de sus componentes, ya en la escena
		public GameObject Clonar(Transform padre)
		{
			GameObject copia = new GameObject(padre == null ? name + "(Clone)" : name) { tag = tag, activeSelf = activeSelf };
			copia.transform.parent = padre;
			copia.transform.localPosition = transform.localPosition;
			copia.transform.localRotation = transform.localRotation;
			copia.transform.localScale = transform.localScale;
			foreach (Component c in componentes.Skip(1))
			{
				Component nuevo = c.Copia();
				nuevo.gameObject = copia;
				copia.componentes.Add(nuevo);
			}
			for (int i = 0; i < transform.childCount; i++)
			{
				transform.GetChild(i).gameObject.Clonar(copia.transform);
			}
			return copia;
		}

		// Lo quita de la escena con sus hijos
		public void Destruir()
		{
			destruido = true;
			componentes.ForEach(c => c.destruido = true);
			Motor.objetos.Remove(this);
			while (transform.childCount > 0)
			{
				transform.GetChild(0).gameObject.Destruir();
			}
			transform.parent = null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }

		public Component Copia() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;

		// Activo y encendido: recibe Start, Update y OnGUI
		public bool Vivo() { return enabled && !destruido && gameObject.activeInHierarchy; }
	}

	public class MonoBehaviour : Behaviour
	{
		public bool iniciado;																						//ya recibio Start

		public Coroutine StartCoroutine(IEnumerator rutina)
		{
			Coroutine c = new Coroutine { duenio = this, rutina = rutina };
			Motor.rutinas.Add(c);
			c.Avanzar();
			return c;
		}

		public Coroutine StartCoroutine(string metodo) { return StartCoroutine((IEnumerator)Motor.Invocar(this, metodo)); }

		public static void print(object mensaje) { Debug.Log(mensaje); }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;
		Transform padre;
		List<Transform> hijos = new List<Transform>();

		public Vector3 position
		{
			get { return padre == null ? localPosition : padre.PuntoAMundo(localPosition); }
			set { localPosition = padre == null ? value : padre.PuntoALocal(value); }
		}

		public Quaternion rotation
		{
			get { return padre == null ? localRotation : padre.rotation * localRotation; }
			set { localRotation = padre == null ? value : Quaternion.Inverse(padre.rotation) * value; }
		}

		public Vector3 lossyScale { get { return padre == null ? localScale : Vector3.Scale(padre.lossyScale, localScale); } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		// Como en Unity, cambiar de padre conserva la posicion en el mundo
		public Transform parent
		{
			get { return padre; }
			set
			{
				Vector3 p = position;
				if ((object)padre != null) padre.hijos.Remove(this);
				padre = value;
				if ((object)padre != null) padre.hijos.Add(this);
				position = p;
			}
		}

		public int childCount { get { return hijos.Count; } }
		public Transform GetChild(int i) { return hijos[i]; }

		// Mueve sobre los ejes propios del objeto
		public void Translate(Vector3 v) { position += rotation * v; }

		Vector3 PuntoAMundo(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

		Vector3 PuntoALocal(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(rotation) * (p - position);
			Vector3 s = lossyScale;
			return new Vector3(l.x/s.x, l.y/s.y, l.z/s.z);
		}
	}
}
