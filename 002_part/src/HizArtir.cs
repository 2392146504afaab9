/*
 * While the object named Orgo is inside this trigger, KupHareket's shared push strength gucMiktari
 * is set to 10000. On exit a sound plays and the strength drops to 40, whatever value the scene
 * started with.
 */
using UnityEngine;

[System.Serializable]
public class HizArtir : MonoBehaviour
{
	public void OnTriggerEnter(Collider trig)
	{
		if( trig.collider.gameObject.name =="Orgo")
			
			KupHareket.gucMiktari = 10000;
	}
	
	public void OnTriggerExit(Collider trig)
	{
		if( trig.collider.gameObject.name =="Orgo"){
			Camera.main.audio.PlayOneShot(properties.alienAudioClip);
		KupHareket.gucMiktari = 40;
		}
	}
}
