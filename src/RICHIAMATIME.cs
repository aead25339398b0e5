/*
 * Fetches the record time for the saved circuit: Start reads the circuit id from the idcircuito
 * tag and posts it as a form field, and the coroutine waits for the reply and stores its text in
 * temposerver1.
 */
using UnityEngine;
using System.Collections;

public class RICHIAMATIME : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance and other scripts share one value; a failed request leaves the
    /// previous value in place.
    /// </summary>
    public static string temposerver1;

    private string url = "http://www.gamestudio.example/FORMULAMAX/";

    // Use this for initialization
    private void Start()
    {
        int idcircuito = ES2.Load<int>("file.txt?tag=idcircuito");
        string customUrl = url + "tempocircuito.aspx";

        WWWForm datacircuito = new WWWForm();
        datacircuito.AddField("idcircuito", idcircuito.ToString());

        WWW wwwdati = new WWW(customUrl, datacircuito);
        StartCoroutine(WaitForRequest(wwwdati));
    }

    private
    IEnumerator WaitForRequest(WWW www)
    {
        yield return www;

        if (www.error == null)
        {
            temposerver1 = www.text;
        }
        else
        {
            Debug.Log("WWW Error: " + www.error);
        }
    }
}
