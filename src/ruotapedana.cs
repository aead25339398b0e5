/*
 * Spins the object about its local up axis at 0.9 degrees per second, scaled by frame time so the
 * speed does not depend on frame rate.
 */
using UnityEngine;

public class ruotapedana : MonoBehaviour {
	
	private float RotationSpeed = 0.9f;
	// Use this for initialization
	void Start () {

	}
	void Update()
	{
		ruotamacchina();
	}
	public
	void ruotamacchina()
	{
		//Rotate around the vertical axis over time
		transform.Rotate (Vector3.up * RotationSpeed * Time.deltaTime);
		
	}

}
