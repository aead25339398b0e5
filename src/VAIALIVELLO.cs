/*
 * Button handlers for changing scene, quitting and sharing. The scene and quit handlers set
 * Time.timeScale back to 1 first. The value carries over between scenes, so a scene left while
 * paused would otherwise start frozen.
 */
using UnityEngine;

public class VAIALIVELLO : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {

	}

	public void livelloVAI(int livello){
      Time.timeScale = 1;
   		Application.LoadLevel(livello);
   		 
   		 
	}
	
/// <summary>
/// Opens a Facebook feed dialog prefilled with the store link, image, name, caption and
/// description.
/// </summary>
void condividi()
{
        string Facebook_App_ID = "YOUR_FACEBOOK_APP_ID";

        //The url which we want to share.
        string Link_To_Share = "https://play.google.com/store/apps/details?id=com.example.formulamax";

        //Image Link which can be added to the post which we are going to share.
        string Image_Link = "http://www.gamestudio.example/public/iconagioco.jpg";

        //Name for the Link which can be added to the post which we are going to share.
        string Link_Name = "hourglass chronicles";

        //Caption of the post which we share.
        string Link_Caption = "Punteggio  ";

        //Description of the post which we share.
        string Link_Description = "Provate a fare di meglio!!!";

        // Values are appended as written, with no encoding step; redirect_uri is supplied already
        // percent-encoded.
        string FacebookShareURL = "https://www.facebook.com/dialog/feed" +

                                    "?_path=feed" +

                                    "&app_id=" + Facebook_App_ID +

                                    "&link=" + Link_To_Share +

                                    "&picture=" + Image_Link +

                                    "&name=" + Link_Name +

                                    "&caption=" + Link_Caption +

                                    "&description=" + Link_Description +

                                    "&redirect_uri=" + "https%3A%2F%2Fwww.facebook.com";

 

        //Opening the custom url. We must specify that the url must be opened.

        Application.OpenURL(FacebookShareURL);	
	}
   /// <summary>
   /// Restores the time scale before quitting, like livelloVAI.
   /// </summary>
   public  void ESCIGIOCO() {
      Time.timeScale = 1;
        Application.Quit();
    }
}
