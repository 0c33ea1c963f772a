/*
 * Swaps the SpriteRenderer between imagen1 and imagen2 every 0.1 seconds for as long as the object
 * exists, which gives a two-frame loop.
 */
using UnityEngine;
using System.Collections;

public class AnimationScript : MonoBehaviour {
	
	public Sprite imagen1;
	public Sprite imagen2;
	
	private SpriteRenderer myRenderer;
	
	IEnumerator Start()
	{
		myRenderer = gameObject.GetComponent<SpriteRenderer>();
		
		yield return StartCoroutine("Animacion");
	}
	
	IEnumerator Animacion()
	{
		while(true)
		{
			myRenderer.sprite = imagen1;
			yield return new WaitForSeconds(0.1f);
			myRenderer.sprite = imagen2;
			yield return new WaitForSeconds(0.1f);
		}
	}
}
