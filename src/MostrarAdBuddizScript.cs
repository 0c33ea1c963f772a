/*
 * Shows an AdBuddiz advertisement once, when this object starts.
 */
using UnityEngine;

public class MostrarAdBuddizScript : MonoBehaviour 
{
	void Start()																									//al iniciar solo muestro el anuncio
	{
		AdBuddizBinding.showAd();																					//primero muestro el anuncio
	}
}
