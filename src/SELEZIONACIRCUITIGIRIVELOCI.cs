/*
 * Fetches the first track's text from the server when the scene starts and shows it in Tcircuito1.
 * circuito posts the form, and the WaitForRequest coroutine waits for it, then writes the reply or
 * logs the error.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class SELEZIONACIRCUITIGIRIVELOCI : MonoBehaviour
{
    public Text Tcircuito1;

    private string url = "http://www.gamestudio.example/FORMULAMAX/";

    // Use this for initialization
    private void Start()
    {

        circuito();
    }

    // Update is called once per frame
    private void Update()
    {
    }

    public void circuito()
    {
        string customUrl = url + "circuito1.aspx";

        WWWForm datacircuito = new WWWForm();
        // nomecircuito is always "1", so every call asks for the same track.
        datacircuito.AddField("nomecircuito", "1");

        WWW wwwdati = new WWW(customUrl, datacircuito);
        StartCoroutine(WaitForRequest(wwwdati));

    }


    private
    IEnumerator WaitForRequest(WWW www)
    {
        yield return www;

        if (www.error == null)
        {
            Tcircuito1.text = www.text;
        }
        else
        {
            Debug.Log("WWW Error: " + www.error);
        }
    }

}
