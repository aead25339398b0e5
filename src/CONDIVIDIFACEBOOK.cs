using UnityEngine;

public class CONDIVIDIFACEBOOK : MonoBehaviour {

	public static string nomecircuito;
	public string nomepista;

	// Use this for initialization
	void Start () {
		nomecircuito = nomepista;
	}
}
