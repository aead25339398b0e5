/*
 * Saves the chosen language under the lingua tag that the *_LINGUA scripts read.
 */
using UnityEngine;

public class SalvaPreferenza : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void salvalingua(string lingua) {
		ES2.Save(lingua, "file.txt?tag=lingua");
	}
}
