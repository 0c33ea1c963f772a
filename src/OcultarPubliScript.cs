/*
 * Lets the player hide the ad banner for a while: a touch that begins on this object's GUITexture
 * hides the ads and the texture, and a coroutine shows both again after 23.2 seconds. The object
 * is kept across scene loads.
 */
using UnityEngine;
using System.Collections;

public class OcultarPubliScript : MonoBehaviour 
{
	public int screenX;																								//tamaño de la pantalla
	public int screenY;
	public bool tocado;																								//si es tocado el bool tocado estara a true
	
	void Awake()																									//si se inicia la funcion
	{
		DontDestroyOnLoad (this);																					//que no se destryua
	}

	void OnGUI()																									//la funcion onguizado al dibujar
	{
		screenX = Screen.width;																						//obtenemos el tamaño de la pantalla en ese momento
		screenY = Screen.height;

		// The inset is recomputed on each GUI call from a 633 by 370 reference; at that size the
		// texture is 386 by 60 pixels, offset -197 and -186 from its position.
		guiTexture.pixelInset = new Rect (screenX*-197/633,screenY*-186/370,screenX*386/633,screenY*60/370);		//obtenemos la posicion de la textura de la publicidad

		for (int i = 0; i < Input.touchCount; ++i)																	//bucle para cuando aya tantos toques como taman el editor
			if (guiTexture.HitTest(Input.GetTouch(i).position))														//si afectamos a la guitexture pertenencia donde pusimos el script
			{	
				if(Input.GetTouch(i).phase == TouchPhase.Began)														//y comprobamos si tocamos en la pantalla
				{
					AdvertisementHandler.HideAds();																	//se esconden los anuncios

					tocado = true;																					//tocado estara a true

					if(tocado == true)																				//si esta tocado
					{
						tocado = false;																				//devolvemos a false tocado

						guiTexture.enabled = false;																	//deshabilitamos la textura

						StartCoroutine(Esperar());																	//llamamos a la coroutina para que empiece a correr
					}
				}
			}
	}

	IEnumerator Esperar()																							//esperar en segundos
	{
		// WaitForSeconds counts scaled time, so while the game is paused with time scale 0 the
		// wait does not advance.
		yield return new WaitForSeconds(23.2f);																		//este tiempo esperamos

		guiTexture.enabled = true;																					//habilitamos la textura

		AdvertisementHandler.ShowAds();																				//volvemos a mostrar los anuncios

	}

}
