/*
 * A test panel drawn each GUI pass. Save stores the typed text under key dato1, and Load shows it
 * in the lower field when that key exists.
 */
using UnityEngine;

public class GuardaCarga : MonoBehaviour {
	
	string nombre = string.Empty;
	string info = string.Empty;
	
	void OnGUI()
	{
		nombre = GUI.TextField(new Rect(0, 0, 200, 70), nombre);
		
		if(GUI.Button(new Rect(10, 80, 200, 200), "Save"))
		{
			PlayerPrefs.SetString("dato1", nombre);
			Debug.Log("GUARDADO");
		}
		
		if(GUI.Button(new Rect(10, 300, 200, 200), "Load"))
		{
			if(PlayerPrefs.HasKey("dato1"))
			{
				info = PlayerPrefs.GetString("dato1");
				Debug.Log("Dato guardado: " + info);
			}
		}
		
		GUI.TextField(new Rect(0, 520, 200, 70), info);
	}
}
