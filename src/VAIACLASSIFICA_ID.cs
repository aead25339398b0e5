/*
 * Opens in the browser the leaderboard page for the track number in idcircuito.
 */
using UnityEngine;

public class VAIACLASSIFICA_ID : MonoBehaviour {
 public int idcircuito;
private string url = "http://www.gamestudio.example/FORMULAMAX/classifica.aspx?idcircuito=";

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {

	}

	public void classifica() {
		// The number is appended as the query value; for example, 3 ends the address with
		// idcircuito=3.
		string customUrl = url + idcircuito;
		Application.OpenURL(customUrl);
	}
}
