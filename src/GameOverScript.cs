/*
 * Added to the player's parent when the player dies. On start it saves best and total results to
 * PlayerPrefs and goes back to the menu.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour {
	
	public GameObject stats;
	
	private void Start()
	{
		stats = GameObject.Find("Stats");	
		GuardarDatos();	
	}
	
	private void GuardarDatos()
	{
		StatsScripts statsSave = stats.GetComponent<StatsScripts>();
		LoadScript load = stats.GetComponent<LoadScript>();
		
		// Only a strictly better run counts as a record, while totals are added on every run.
		if(statsSave.km > load.km)
		{
			load.km = statsSave.km;
			PlayerPrefs.SetFloat("km", load.km);
			statsSave.record = true;
		}
		if(statsSave.kill > load.kill)
		{
			load.kill = statsSave.kill;
			PlayerPrefs.SetInt("kill", load.kill);
			statsSave.record = true;
		}
		
		load.kmTotal = load.kmTotal + statsSave.km;
		PlayerPrefs.SetFloat("kmTotal", load.kmTotal);
		
		load.killTotal = load.killTotal + statsSave.kill;
		PlayerPrefs.SetInt("killTotal", load.killTotal);
		
		statsSave.endGame = true;
		
		Application.LoadLevel("MenuInicial");
	}
}
