/*
 * Opens and closes the car settings panel and the menu. The game is paused with Time.timeScale 0
 * while either is open and resumed at 1.
 */
using UnityEngine;

public class SettingVettura : MonoBehaviour {

	public GameObject settaggioauto;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {

	}

	public void ChiudiPannello() {
	    
	    
		settaggioauto.SetActive(false);
		Time.timeScale = 1;
		
    	
	}
	public void apripannello() {
		
		settaggioauto.SetActive(true);
		Time.timeScale = 0;
		
	}
	
	public void ChiudiMENU() {
	    
	    
		
		Time.timeScale = 1;
		
    	
	}
	public void apriMENU() {
		Time.timeScale = 0;
	}
}
