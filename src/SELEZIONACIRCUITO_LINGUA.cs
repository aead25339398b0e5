/*
 * Sets the track-selection labels once at start, using the language string that SalvaPreferenza
 * saved under the lingua tag.
 */
using UnityEngine;
using UnityEngine.UI;


public class SELEZIONACIRCUITO_LINGUA : MonoBehaviour {
	public Text T_SELEZIONACIRCUITO;
	public Text T_SELEZIONAEAVANTI;
	public Text T_PULSANTEAVANTI;
	public Text T_INDIETRO;
	string richiamalinguaselezionata;
	
	// Use this for initialization
	void Start () {
	    richiamalinguaselezionata = ES2.Load<string>("file.txt?tag=lingua");
				// Only "ITALIANO" and "INGLESE" are matched, and exactly. Any other stored string
				// leaves every label as it was set on the object.
				if (richiamalinguaselezionata == "ITALIANO")
				    {
				T_SELEZIONACIRCUITO.text = "SELEZIONA CIRCUITO";
		       T_SELEZIONAEAVANTI.text = "SELEZIONA CIRCUITO E CLICCA SU AVANTI";
		       T_PULSANTEAVANTI.text= "AVANTI";
		       T_INDIETRO.text = ">>INDIETRO";
             
				}
				else if(richiamalinguaselezionata == "INGLESE") {
				T_SELEZIONACIRCUITO.text = "SELECT TRACK";
		       T_SELEZIONAEAVANTI.text = "SELECT TRACK AND GO";
		       T_PULSANTEAVANTI.text= "GO!!";
		       T_INDIETRO.text =">>GO BACK";
    
				}
				
	}
}
