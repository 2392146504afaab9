/*
 * While Orgo stays inside this trigger, an upward force of 100 is added to its rigidbody on every
 * physics step.
 */
using UnityEngine;

public class YercekimiUygula : MonoBehaviour {

	public GameObject Orgo;
	
	public void Start()
	{
		Orgo = GameObject.Find("Orgo").gameObject;
	}

	public void OnTriggerStay( Collider temas)
	{
		if( temas.gameObject.name == "Orgo") 
		Orgo.rigidbody.AddForce(Vector3.up * 100 );
	}
}
