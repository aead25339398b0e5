/*
 * Track selection screen. selezionacircuito stores the chosen number and enables the Next button.
 * avantiAuto plays a click and starts a timer, after which Update loads the scene at build index
 * 22.
 */
using UnityEngine;
using UnityEngine.UI;

public class SELEZIONACIRCUITO : MonoBehaviour
{

	public Button avanti;
	public float tempo;
	public bool avviatempo = false;
	public AudioClip vaudio;
	
	public float tempopulsante =1f;
	public float volume =1f;
	private AudioSource sorgente;

	void Awake() {
	    sorgente = GetComponent<AudioSource> ();
	}

	// Use this for initialization
	void Start ()
	{
		
	}

	// Update is called once per frame
	void Update ()
	{
		if (avviatempo == true) {
			tempo += Time.deltaTime;
			if (!sorgente.isPlaying) sorgente.Play();
			
			
			if (tempo >= tempopulsante) {
				Application.LoadLevel (22);
				avviatempo = false;
			}
			
		}
	}
	
	public
	void selezionacircuito(int numerocircuito)
	{
		// VARI reads this tag back in its Start to choose the race scene.
		ES2.Save(numerocircuito, "file.txt?tag=idcircuito");
		avanti.interactable = true;
	}
	
	public
	void avantiAuto()
	{
	    sorgente.PlayOneShot (vaudio,volume);
		avviatempo = true;
	}
}
