/*
 * Last screen before the race. Pressing start checks that a nickname was typed, then plays a sound
 * for tempopulsante seconds. It then saves the car id and nickname and loads the race scene for
 * the track chosen earlier.
 */
using UnityEngine;
using UnityEngine.UI;

public class VARI : MonoBehaviour {
	public 
	Text idauto;
	int idcircuito;
	
    public InputField nickname;
    public Text T_messaggio;
    public Image sfondoallert;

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
	    // Reads the track number saved by SELEZIONACIRCUITO.selezionacircuito.
	    idcircuito = ES2.Load<int>("file.txt?tag=idcircuito");
	   sfondoallert.enabled=false;
		
	}

	// Update is called once per frame
	void Update () {
	  if (avviatempo == true) {
	      // Only an exactly empty nickname is rejected. It stops the countdown and shows the
	      // alert, so the player must press again after typing.
	      if (nickname.text== string.Empty) {
	          T_messaggio.text = "ATTENTION!! INSERT THE NICK NAME";
	          sfondoallert.enabled=true;
	        avviatempo = false;
	      } else {
	          tempo += Time.deltaTime;
			if (!sorgente.isPlaying) sorgente.Play();
			
			
			if (tempo >= tempopulsante) {
				// SegnaIlGiro reads the nickname tag back in its Start.
				ES2.Save(idauto.text, "file.txt?tag=idauto");
				ES2.Save(nickname.text, "file.txt?tag=nickname");
				
				// idcircuito selects the build index. Tracks 1 to 3 load scenes 4 to 6, and tracks
				// 4 to 10 load even scenes 8 to 20; for example, track 7 loads 14. Any other value
				// loads nothing, but the flag below is still cleared.
				if (idcircuito == 1)
				{
					Application.LoadLevel (4);
				}
				else if (idcircuito == 2)
				{
					Application.LoadLevel (5);
				}
				else if (idcircuito == 3)
				{
					Application.LoadLevel (6);
				}
				else if (idcircuito == 4)
				{
				    Application.LoadLevel (8);
				}
				else if (idcircuito == 5)
				{
				    Application.LoadLevel (10);
				}
				else if (idcircuito == 6)
				{
				    Application.LoadLevel (12);
				}
				else if (idcircuito == 7)
				{
				    Application.LoadLevel (14);
				}
				else if (idcircuito == 8)
				{
				    Application.LoadLevel (16);
				}
				else if (idcircuito == 9)
				{
				    Application.LoadLevel (18);
				}
				else if (idcircuito == 10)
				{
				    Application.LoadLevel (20);
				}
				
				avviatempo = false;
			}
	      }

			
		}
	}

	public void livello1()
	{
	    sorgente.PlayOneShot (vaudio,volume);
		avviatempo = true;
	}
}
