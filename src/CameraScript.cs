/*
 * Raycasts each touch into the scene and acts on the tag of the collider it hits. Dragging over
 * Control moves the player up or down. Touching Disparar turns on the PlayerScript shoot flag
 * until the finger lifts, and touching Fondo turns it off.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour {

	public GameObject player;
	public bool toca;
	
	void Update () {
		for (int i = 0; i < Input.touchCount; i++) {			
			// Only one or two touches at a time are handled; with three or more, every touch is
			// ignored.
			if (Input.touchCount == 1 || Input.touchCount == 2) {			
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
                RaycastHit hit;
				
                Debug.DrawRay (ray.origin,ray.direction*1000,Color.green);
				
                if(Physics.Raycast(ray,out hit)){
					
					if(hit.collider.tag =="Control"){
	                    if(Input.GetTouch(i).phase == TouchPhase.Moved){
							print("toco");
							
							//Comprobamos que esta dentro de los giros posibles
							//Minimo -5.7
							//Maximo 5.56
							if(hit.point.y > -5.7)
							{
								// Outside these bounds the player keeps its height. Inside them,
								// half the player's scale is added, so a touch at y 0 with scale 2
								// puts it at y 1.
								if(hit.point.y < 5.56)
								{
									player.transform.position = 
										new Vector3(player.transform.position.x, hit.point.y + player.transform.localScale.y/2, player.transform.position.z);
								}
							}
						}
						else if(Input.GetTouch(i).phase == TouchPhase.Ended)
						{
							print("NO toco");
						}
	                }
					if(hit.collider.tag =="Disparar"){
						PlayerScript playerScript = player.GetComponent<PlayerScript>();
						
						if(Input.GetTouch(i).phase == TouchPhase.Began){
							playerScript.shoot = true;
							
							print("disparaaaaaaaaa");
						}
						else if(Input.GetTouch(i).phase == TouchPhase.Ended){
							playerScript.shoot = false;
						}
	                }
					if(hit.collider.tag =="Fondo"){
						PlayerScript playerScript = player.GetComponent<PlayerScript>();
						playerScript.shoot = false;
	               }
				}	
			}
		}		
	}	
}
