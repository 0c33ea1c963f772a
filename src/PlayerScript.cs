/*
 * Moves the player vertically from the Vertical input axis, fires through the WeaponScript on the
 * same object while shoot is true, and clamps the position to the camera view every frame. The
 * RendererExtensions helper tests whether a renderer is inside a camera's view, and
 * ScrollingScript uses it to find scenery that has left the screen.
 */
using UnityEngine;

public static class RendererExtensions																				//para mirar si esta o no fuera de limite de tierra
{
	public static bool IsVisibleFrom(this Renderer renderer, Camera camera)											//regresa si es visible
	{
		var planes = GeometryUtility.CalculateFrustumPlanes(camera);												//pues si sta en los planos
		// True when the renderer's world bounds lie inside or cross the camera frustum, false only
		// when they are fully outside it.
		return GeometryUtility.TestPlanesAABB(planes, renderer.bounds);												//regresara si no esta en los limites de tierra osea fuera de los planos
	}
}

public class PlayerScript : MonoBehaviour 
{

	public Vector2 speed = new Vector2(10, 10);																		//velocidad del personaje

	public bool shoot;																								//si disparo el bool sera true para habilitar la animacion

	public float dist;																								//distancia
	public float leftBorder;																						//limite izquierdo
	public float rightBorder;																						//limite derecho
	public float topBorder;																							//limite superior
	public float bottomBorder;																						//limite inferior
	public float inputY;																							//eje den Y que nos dara la gravedad

	void Update () 																									//actualizamos
	{
		var inputY = Input.GetAxis("Vertical");																		//obtenemos la gravedad en Y
		// Only the y component moves, so horizontal position changes only through the clamp below.
		var movement = new Vector3(0, speed.y*inputY, 0);															//puesto a que el eje es circular todo lo demas es nulo
		movement *= Time.deltaTime;																					//multiplicamos el movimiento por el deltatime
		transform.Translate(movement);																				//y lo traslads

		if(shoot)																									//si disparo esta a true
		{
        	var weaponScript = GetComponent<WeaponScript>();														//obtenemos el script del arma

        	if (weaponScript != null)																				//si no es igual a null
			{
            	weaponScript.Attack(false);																			//significara que podemos atacar
        	}
    	}

		dist = (transform.position - Camera.main.transform.position).z;												//restamos la distancia en z con respecto al eje de la camara
		
		leftBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, dist)).x;									//borde izquierdo 
		rightBorder = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, dist)).x;									//borde derecho
		// topBorder is taken at viewport y 0, the bottom edge of the view, and bottomBorder at
		// viewport y 1, the top edge, so topBorder is the smaller value.
		topBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, dist)).y;									//borde superior
		bottomBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, dist)).y;									//borde inferior
		
		// The y range is narrowed by the local scale at each end: with a view from -5 to 5 and
		// scale 1, y stays between -4 and 4.
		transform.position = new Vector3(Mathf.Clamp(transform.position.x, leftBorder, rightBorder),				//mathf.clamps y le pasamos la posicion izquierda y derecha con las variables de antes
			Mathf.Clamp(transform.position.y, topBorder+transform.localScale.y, bottomBorder-transform.localScale.y),
		                                   	transform.position.z);
	}

}
