/*
 * Moves its object every frame by speed times direction, per axis, scaled by frame time; with the
 * defaults it travels 5 units per second toward negative x.
 */
using UnityEngine;

public class MoveScript : MonoBehaviour 
{

	public Vector2 speed = new Vector2(5, 5);																		//velocidad en X Y
	public Vector2 direction = new Vector2(-1, 0);																	//direccion de hacia donde se movera el mov back

	void Update()																									//actualizamos el mov
	{
		Vector3 movement = new Vector3(speed.x*direction.x,speed.y*direction.y, 0);									//guardamos los valores de X e Y
		movement *= Time.deltaTime;																					//lo multiplicamos por el deltatime
		transform.Translate(movement);																				//traslada
	}


}
