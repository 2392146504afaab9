/*
 * Turns the object 2 degrees about its local Z axis on every physics step.
 */
using UnityEngine;

public class YildizAnimasyon : MonoBehaviour {

	public void FixedUpdate()
	{
		transform.Rotate(0,0,2);
	}
}
