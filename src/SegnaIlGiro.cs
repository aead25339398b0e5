/*
 * Times laps for the object it sits on, driven by trigger colliders. Crossing PARTENZA starts the
 * clock and closes a lap. INTERMEDIO marks that the lap passed that trigger. Any collider tagged
 * furbo voids the lap and stops the clock. Update advances and formats the clock and also closes
 * the 2.5-second banners. A qualifying lap faster than the server's best is posted through
 * registraprestazionesulserver and announced with a push notification.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using OneSignalPush.MiniJSON;
using System.Collections.Generic;



public class SegnaIlGiro : MonoBehaviour {

    public string url = "http://www.gamestudio.example/FORMULAMAX/";
  	private string Paginacircuito = "circuitotrasmetti.aspx";
    public int minuti;
    public int secondi;
    public int decimisecondi;
    public float tempo;
    /// <summary>
    /// Best lap of this session in seconds; 0 means no full lap has been stored yet.
    /// </summary>
    public float temporiferimento;
    public Text girocorrente;
    public Text giroveloce;
    public Text ultimogiro;
	/// <summary>
	/// Server best time; a lap must be lower than this to count as a record.
	/// </summary>
	public float tempoveloceserver;
	
	public Text RichiamaTGIROVEL;
	public Text T_NUOVOGIROVEL;
	string nickname;
	
    string customUrl;
    public string idcircuito;

    /// <summary>
    /// Update only advances the clock while this is true: from the first PARTENZA crossing until a
    /// furbo trigger.
    /// </summary>
    public bool cominciailgiro=false;

	public Image girononvalido;
	public Text T_messaggiogirononvalido;
    public float tempomessaggio;
    public bool F_tempomessaggio = false;
    
    public Image I_girorecord;
	public Text T_messaggiogirorecord;
    public float tempomessaggiorecord;
    public bool F_tempomessaggiorecord = false;
    
    private AudioSource sorgente;
    public AudioClip vaudio;
    public AudioClip vaudiofischi;
    public float volume =1f;
    /// <summary>
    /// Set by INTERMEDIO and cleared at every PARTENZA crossing, so a record needs that trigger hit
    /// within the same lap.
    /// </summary>
    public bool intermedio = false;
    
    public Text T_messaggioCONDIVIDI;
    public GameObject pulsantecondividi;
    
      private static string extraMessage = null;
      
    void Awake() {
	    sorgente = GetComponent<AudioSource> ();
	}

    // Use this for initialization
    void Start()
    {
    	girononvalido.enabled = false;
		T_messaggiogirononvalido.enabled = false;
		pulsantecondividi.SetActive(false);
		
		I_girorecord.enabled = false;
		T_messaggiogirorecord.enabled = false;
		T_messaggioCONDIVIDI.enabled = false;
		
		
        girocorrente.text = tempo.ToString("F2");
        giroveloce.text = tempo.ToString("F2");
        
         nickname = ES2.Load<string>("file.txt?tag=nickname");

        // float.Parse throws if the static string is not a number, which would stop the rest of
        // Start.
        tempoveloceserver = float.Parse(RICHIAMATIME.temposerver1);
        extraMessage= null;
        
    }

    // Update is called once per frame
    void Update()
    {
        
		// Each banner flag runs a 2.5-second timer, then hides its banner and resets. This runs
		// before the clock gate, so banners still close while the clock is stopped.
		if (F_tempomessaggiorecord == true) {
			tempomessaggiorecord += Time.deltaTime;
			if (tempomessaggiorecord > 2.5f) {

				I_girorecord.enabled = false;
				T_messaggiogirorecord.enabled = false;
				T_messaggioCONDIVIDI.enabled = false;
			    tempomessaggiorecord = 0.0f;
			    F_tempomessaggiorecord = false;
				
			}

		}
        
        
        
    	if (F_tempomessaggio == true) {
			tempomessaggio += Time.deltaTime;
			if (tempomessaggio > 2.5f) {

				girononvalido.enabled = false;
				T_messaggiogirononvalido.enabled = false;
			    tempomessaggio = 0.0f;
			    F_tempomessaggio = false;
				
			}

		}
		if (cominciailgiro == false) {
			return;
		}
			tempo += Time.deltaTime;
			// Time is cut to whole hundredths. For example, 75.456 s gives 7545, which is 1
			// minute, 15 seconds and 45, shown as 01.15.45.
			int centesimi = (int)(tempo * 100.0f);
			minuti = centesimi / (60 * 100);
			secondi = (centesimi % (60 * 100)) / 100;
			decimisecondi = centesimi % 100;


			girocorrente.text = string.Format("{0:00}.{1:00}.{2:00}", minuti, secondi, decimisecondi);
		
    }
    void OnTriggerEnter(Collider other)
    {
        
        if (other.gameObject.name == "INTERMEDIO")
        {
            intermedio= true;

        }

        // Voids the lap: shows the invalid banner, zeroes the clock and stops it until the next
        // PARTENZA crossing.
        if (other.gameObject.tag == "furbo")
        {

            F_tempomessaggio = true;
            girononvalido.enabled = true;
            T_messaggiogirononvalido.enabled = true;
            T_messaggiogirorecord.enabled = false;
            T_messaggioCONDIVIDI.enabled = false;

            minuti = 0;
            secondi = 0;
            decimisecondi = 0;
            tempo = 0.0f;
            girocorrente.text = string.Format("{0:00}.{1:00}.{2:00}", minuti, secondi, decimisecondi);
            
            cominciailgiro = false;

        }
        if (other.gameObject.name == "PARTENZA")
        {
            
            cominciailgiro = true;
            // The time fields still hold the values from the last Update, so the closing lap is
            // shown before tempo is reset below.
            ultimogiro.text = string.Format("{0:00}.{1:00}.{2:00}", minuti, secondi, decimisecondi);
            // On the first crossing tempo is 0, so the reference stays 0. The next crossing stores
            // that whole lap. For example, a 40 s lap sets it to 40 and then passes the check
            // below, because 40 <= 40.
            if (temporiferimento == 0)
            {
                temporiferimento = tempo;
                giroveloce.text = string.Format("{0:00}.{1:00}.{2:00}", minuti, secondi, decimisecondi);
            }
            if (tempo > 0 && tempo <= temporiferimento)
            {
                giroveloce.text = string.Format("{0:00}.{1:00}.{2:00}", minuti, secondi, decimisecondi);
	
				// Re-read at each new best, so any updated server value is used.
				tempoveloceserver = float.Parse(RICHIAMATIME.temposerver1);
			    		
                if (temporiferimento != 0)
                {
                    temporiferimento = tempo;
                }
                // Only laps over 33 seconds that went through INTERMEDIO are compared with the
                // server time. Other laps play no sound.
                if (temporiferimento > 33.0f)
                {
                    if (intermedio == true)
                    {
                        // Beating the server time plays vaudio, posts the lap and shows the record
                        // banner and share button. Otherwise vaudiofischi plays.
                        if (temporiferimento < tempoveloceserver)
                        {
                            sorgente.PlayOneShot(vaudio, volume);

                            registraprestazionesulserver();
                            I_girorecord.enabled = true;
                            T_messaggiogirorecord.enabled = true;
                            T_messaggioCONDIVIDI.enabled = true;
                            
                            F_tempomessaggiorecord = true;
                            
                            T_messaggiogirononvalido.enabled = false;
                            pulsantecondividi.SetActive(true);
                            
                               string testomessaggiopush = nickname +" Record lap : "+string.Format("{0:00}.{1:00}.{2:00}", minuti, secondi, decimisecondi)+" "+CONDIVIDIFACEBOOK.nomecircuito+"NEW RECORD TRACK ";
                           
               // The callback receives this device's ids, and the notification is addressed only
               // to its own userId. A null push token sends nothing. extraMessage keeps the
               // outcome text.
               OneSignal.IdsAvailable((userId, pushToken) => {
                    if (pushToken != null)
                    {
                        var notification = new Dictionary<string, object>();
                        notification["contents"] = new Dictionary<string, string>() { { "en", testomessaggiopush }};
                        notification["include_player_ids"] = new List<string>() { userId };
                        // Schedule notification for 6 seconds from now.
                        notification["send_after"] = DateTime.Now.ToUniversalTime().AddSeconds(6).ToString("U");
                        extraMessage = "Posting test notification now.";
                        OneSignal.PostNotification(notification, (responseSuccess) => {
                            extraMessage = "Notification posted successful! Delayed by about 30 secounds to give you time to press the home button to see a notification vs an in-app alert.\n" + Json.Serialize(responseSuccess);
                        }, (responseFailure) => {
                            extraMessage = "Notification failed to post:\n" + Json.Serialize(responseFailure);
                        });
                    }
                   else
                    {
                        extraMessage = "ERROR: Device is not registered.";
                    }
               });
               
               
                        }
                        else
                        {
                            sorgente.PlayOneShot(vaudiofischi, volume);
                        }
                    }
                }
            }
            // Every PARTENZA crossing starts a fresh lap, whether or not it counted.
            tempo = 0.0f;
            intermedio = false;
        }
      
}

	void registraprestazionesulserver() {

		customUrl = url + Paginacircuito;
		WWWForm datigiro = new WWWForm();
		datigiro.AddField("idcircuito", idcircuito);
		// tempogiro is the text shown by T_NUOVOGIROVEL. tempotime carries the raw reference
		// seconds, formatted with the current culture's decimal separator.
		datigiro.AddField("tempogiro", T_NUOVOGIROVEL.text);
		datigiro.AddField("giocatore", nickname);
		datigiro.AddField("tempotime", temporiferimento.ToString());

		WWW wwwdati = new WWW(customUrl, datigiro);
		StartCoroutine(WaitForRequest(wwwdati));
	}

	IEnumerator WaitForRequest(WWW www) {
		yield return www;
		// check for errors
		if (www.error == null) {
			RichiamaTGIROVEL.text = www.text;
			// The server's reply fills both the lap label and the record banner text.
			T_messaggiogirorecord.text ="Congratulation!! "+www.text;

		} else {
			Debug.Log("WWW Error: " + www.error);
		}
	}

}
