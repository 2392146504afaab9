/*
 * Turns the object 6 degrees about its local Y axis on every physics step.
 */
using UnityEngine;

public class OyunBitisAnimasyon : MonoBehaviour {

	public void FixedUpdate()
	{
		transform.Rotate(0,6,0);
	}
}
