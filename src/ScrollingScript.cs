/*
 * Scrolls its object, and optionally the main camera, at speed times direction scaled by frame
 * time. When isLooping is set, Start collects the children that have a renderer, ordered left to
 * right by x. Update then moves the leftmost one behind the rightmost once it is left of the
 * camera and out of view, so a row of pieces repeats without end.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ScrollingScript : MonoBehaviour 
{


	/// <summary>
	/// When true, the main camera moves by the same amount each frame, so this layer keeps its
	/// place on screen.
	/// </summary>
	public bool isLinkedToCamera;																					//si es aje x esta unido a true
	public bool isLooping;																							//si es eje Y esta unido a true

	private List<Transform> backgroundPart;																			//lista para la tierra de posiciones

	public Vector2 speed = new Vector2(10, 10);																		//velocidad en X Y
	public Vector2 direction = new Vector2(-1, 0);																	//direccion en x Y

	void Start()																									//empezar
	{
		if (isLooping)																								//si es true eje Y
		{
			backgroundPart = new List<Transform>();																	//lista con objetos en tierra

			for (int i = 0; i < transform.childCount; i++)															//por cada cantidad de objetos en el proyecto
			{
				Transform child = transform.GetChild(i);															//almacenamos el numero del objeto
				
				if (child.renderer != null)																			//comprobamos si el renderizado sirve
				{
					backgroundPart.Add(child);																		//y lo metemos en la lista backgroundPart
				}
			}
			
			// Sorting by x puts the leftmost piece first, which is the one Update checks for
			// recycling.
			backgroundPart = backgroundPart.OrderBy(																//pasamos por todas partes del back
				t => t.position.x													
			).ToList();																								//con lista y posicion X
		}
	}

	void Update()																									//actualizamos el mov
	{
		Vector3 movement = new Vector3(speed.x*direction.x,speed.y*direction.y, 0);									//guardamos los valores de X e Y
		movement *= Time.deltaTime;																					//lo multiplicamos por el deltatime
		transform.Translate(movement);																				//traslada

		if (isLinkedToCamera)																						//si esta unido a la camara
		{
			Camera.main.transform.Translate(movement);																//ira hacia el movimiento
		}

		if (isLooping)																								//si esta el eje Y
		{
			Transform firstChild = backgroundPart.FirstOrDefault();													//accede a primero

			if (firstChild != null)																					//si no es null
			{
				if (firstChild.position.x < Camera.main.transform.position.x)										//y la posicion en X de la tierra es menor que la camara
				{
					// Only the first piece is checked, so at most one piece is moved per frame.
					if (firstChild.renderer.IsVisibleFrom(Camera.main) == false)									//y el reenderizar de la tierra no es visible en la camara
					{
						Transform lastChild = backgroundPart.LastOrDefault();										//pues que accedemos al ultimo
						
						Vector3 lastPosition = lastChild.transform.position;										//su posicion 
						Vector3 lastSize = (lastChild.renderer.bounds.max - lastChild.renderer.bounds.min);			//el limite de la tierra
						
						// The piece is placed one width to the right of the last one: if the last
						// sits at x 20 and is 10 wide, the first moves to x 30.
						firstChild.position = new Vector3(lastPosition.x + lastSize.x, firstChild.position.y,		//y ponemos lo siguiente
						                          firstChild.position.z);
						
						backgroundPart.Remove(firstChild);															//lo removemos de la lista
						// Moving it to the end keeps the list ordered left to right for the next
						// check.
						backgroundPart.Add(firstChild);																//y lo añadimos a la lista como quise ponerlo
					}
				}
			}
		}
	}


}
