/*
 * A menu button handler. avvia plays a click and runs a 1.2-second timer while the attached source
 * keeps playing, then loads the scene at build index 24. ESCI quits.
 */
using UnityEngine;

public class gioca : MonoBehaviour {

	public float tempo;
	public bool avviatempo = false;
	public AudioClip vaudio;
	private AudioSource sorgente;
	public float tempopulsante =1.2f;
	public float volume =1f;
	void Awake() {
	    sorgente = GetComponent<AudioSource> ();
	}

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	    if (avviatempo == true) {
			tempo += Time.deltaTime;
			// Keeps the source's own clip going whenever it stops during the wait.
			if (!sorgente.isPlaying) sorgente.Play();
			
			
			if (tempo >= tempopulsante) {
				Application.LoadLevel (24);
				avviatempo = false;
			}
			
		}
	}

	public void avvia()
	{  
	    sorgente.PlayOneShot (vaudio,volume);
		avviatempo = true;
	}
    
    public void ESCI() {
         Application.Quit();
    }


}
