/*
 * Reads the best and total km and kills from PlayerPrefs, with each one set to 0 when its key is
 * missing. It keeps the object across scene loads so GameOverScript can update and save the
 * values.
 */
using UnityEngine;

public class LoadScript : MonoBehaviour {
	
	public float km;
	public int kill;
	public float kmTotal;
	public int killTotal;
	
	void Awake()
	{
		// Loading in Awake means the values are ready before GameOverScript reads them in its
		// Start.
		DontDestroyOnLoad(this);
		
		if(PlayerPrefs.HasKey("km"))	
		{
			km = PlayerPrefs.GetFloat("km");
			Debug.Log("Dato guardado: " + km);
		}
		else
		{
			Debug.Log("No existe km");
			km = 0;
		}
		
		if(PlayerPrefs.HasKey("kill"))
		{
			kill = PlayerPrefs.GetInt("kill");
			Debug.Log("Dato guardado: " + kill);
		}
		else
		{
			Debug.Log("No existe kill");
			kill = 0;
		}
		
		if(PlayerPrefs.HasKey("kmTotal"))
		{
			kmTotal = PlayerPrefs.GetFloat("kmTotal");
			Debug.Log("Dato guardado: " + kmTotal);
		}
		else
		{
			Debug.Log("No existe kmTotal");
			kmTotal = 0;
		}
		
		if(PlayerPrefs.HasKey("killTotal"))
		{
			killTotal = PlayerPrefs.GetInt("killTotal");
			Debug.Log("Dato guardado: " + killTotal);
		}
		else
		{
			Debug.Log("No existe killTotal");
			killTotal = 0;
		}
	}

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this);		
	}
}
