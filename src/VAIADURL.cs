/*
 * Opens a fixed page of the game's site in the system browser when classifica is called.
 */
using UnityEngine;

public class VAIADURL : MonoBehaviour {
private string url = "http://www.gamestudio.example/FORMULAMAX/default.aspx";
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {

	}

	public void classifica() {
		Application.OpenURL(url);
	}
}
