/*
 * Car picker: avanti and indietro move valore through 0 to 2 and show the matching texture. Each
 * choice also sets the number in tipoauto and a sponsor name and description. Both buttons also
 * raise auto1 by 2 units on every press.
 */
using UnityEngine;
using UnityEngine.UI;


public class selezionauto : MonoBehaviour {
/// <summary>
/// At least three textures are needed; indices 0 to 2 are read.
/// </summary>
public Texture[] textures;
	
	public Renderer rend;

	public GameObject auto1;
	int   valore;
	public Text tipoauto;
	public Text nomeazienda;
	public Text descrizionesponsor;
	
	int numerotexture=3;

	// Use this for initialization
	void Start () {
		// Start shows the texts for index 0, matching valore's initial 0. The renderer's material
		// is left as it is.
		nomeazienda.text ="GalneRex";
		descrizionesponsor.text="Costruisci il tuo sito web personalizzato.www.webstudio.example";
		
	}

	// Update is called once per frame
	void Update () {

	}

	public void avanti()
	{   
	   
	    
	      
	       // Adds 2 to auto1's y position on every press, so repeated presses keep lifting it.
	       auto1.transform.position = new Vector3(auto1.transform.position.x, auto1.transform.position.y+2.0f, auto1.transform.position.z);
			 // valore only grows while it is 1 or less, so it stops at 2. For example, pressing
			 // again at 2 keeps 2 and reapplies texture 2.
			 if (valore <= 1)
			 {
			     valore=valore + 1;
			 }

			    if (valore== numerotexture)
			    {
			     rend.material.mainTexture = textures[2];
			     tipoauto.text=valore.ToString();
			     nomeazienda.text ="ElroRex";
				 descrizionesponsor.text="Creazione Videogiochi, Animazione e rendering, effetti speciali, creazione app www.gamestudio.example";
			    }
			    else 	if (valore== 0)
			    {
			     rend.material.mainTexture = textures[0];
			     tipoauto.text=valore.ToString();
			     nomeazienda.text ="GalneRex";
				descrizionesponsor.text="Costruisci il tuo sito web personalizzato.www.webstudio.example";
			    }
			    else if (valore== 1)
			    {
			     rend.material.mainTexture = textures[1];
			     tipoauto.text=valore.ToString();
			     nomeazienda.text ="SolraVex";
				descrizionesponsor.text="Gestionale magazzino, fatturazione, contabilita, prima nota. www.softwarehouse.example";
			    }
			    else if (valore== 2)
			    {
			     rend.material.mainTexture = textures[2];
			     tipoauto.text=valore.ToString();
			     nomeazienda.text ="ElroRex";
				descrizionesponsor.text="Creazione Videogiochi, Animazione e rendering, effetti speciali, creazione app www.gamestudio.example";
			    }
			
	}
	public void indietro()
	{   
	       // Lifts auto1 the same way avanti does.
	       auto1.transform.position = new Vector3(auto1.transform.position.x, auto1.transform.position.y+2.0f, auto1.transform.position.z);
		   // valore stops at 0; pressing at 0 reapplies texture 0 through the first branch.
		   if (valore > 0)
		    {
		     valore=valore - 1;
		    }
		     if (valore <= 0)
		    {
		     rend.material.mainTexture = textures[0];
		     tipoauto.text=valore.ToString();
		     nomeazienda.text ="GalneRex";
				descrizionesponsor.text="Costruisci il tuo sito web personalizzato.www.webstudio.example";
		    }
		    else 	if (valore== 0)
			    {
			     rend.material.mainTexture = textures[0];
			     tipoauto.text=valore.ToString();
			     nomeazienda.text ="GalneRex";
				descrizionesponsor.text="Costruisci il tuo sito web personalizzato.www.webstudio.example";
			    }
		     else if (valore== 1)
		    {
		     rend.material.mainTexture = textures[1];
		     tipoauto.text=valore.ToString();
		      nomeazienda.text ="SolraVex";
				descrizionesponsor.text="Gestionale magazzino, fatturazione, contabilita, prima nota. www.softwarehouse.example";
		    }
		    else if (valore== 2)
		    {
		     rend.material.mainTexture = textures[2];
		     tipoauto.text=valore.ToString();
		     nomeazienda.text ="ElroRex";
				descrizionesponsor.text="Creazione Videogiochi, Animazione e rendering, effetti speciali, creazione app www.gamestudio.example";
		    }
		
	}
}
