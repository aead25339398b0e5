/*
 * avvia plays a click and starts a timer. Once tempopulsante seconds have passed, Update loads the
 * scene at build index 27 through livello1. ESCI quits the application.
 */
using UnityEngine;

public class SPONSOR : MonoBehaviour {

	public float tempo;
	public bool avviatempo = false;
	public AudioClip vaudio;
	private AudioSource sorgente;
	public float tempopulsante =1f;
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
			// Restarts the source's own clip whenever it stops, so the clip plays through the
			// whole wait.
			if (!sorgente.isPlaying) sorgente.Play();
			
			
			if (tempo >= tempopulsante) {
				avviatempo = false;
				// The flag is cleared first, so only one load is requested.
				livello1 (27);

			}

		}
	}

	public void avvia()
	{  
	    sorgente.PlayOneShot (vaudio,volume);
		avviatempo = true;
	}

     public void livello1(int livello){
   		Application.LoadLevel(livello);
    }
    
    public void ESCI() {
         Application.Quit();
    }


}
