/*
 * Turns the object 2 degrees about its local X axis on every physics step.
 */
using UnityEngine;

public class Altin_Animasyon : MonoBehaviour {

	public void FixedUpdate()
	{
		transform.Rotate(2,0,0);
	}
}
