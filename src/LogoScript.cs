/*
 * Shows the logo scene for 3.6 seconds, then loads MenuInicial.
 */
using UnityEngine;
using System.Collections;

public class LogoScript : MonoBehaviour {

	IEnumerator Start()
	{
		yield return new WaitForSeconds(3.6f);
		
		Application.LoadLevel("MenuInicial");
	}
}
