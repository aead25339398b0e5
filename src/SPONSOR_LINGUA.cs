/*
 * Sets the sponsor screen labels at start from the language saved under the lingua tag.
 */
using UnityEngine;
using UnityEngine.UI;

public class SPONSOR_LINGUA : MonoBehaviour {
	public Text T_SPONSOR;
	public Text T_INDIETRO;
	string richiamalinguaselezionata;
	
	// Use this for initialization
	void Start () {

		richiamalinguaselezionata = ES2.Load<string>("file.txt?tag=lingua");
        if(richiamalinguaselezionata == "ITALIANO") {
		T_SPONSOR.text = "SPONSOR";
		T_INDIETRO.text= ">>INDIETRO";
       
        }
        else if(richiamalinguaselezionata == "INGLESE") {
		// The heading is the same in both languages; only the back label changes.
		T_SPONSOR.text = "SPONSOR";
		T_INDIETRO.text =">>GO BACK";
    
        }
		
	}
}
