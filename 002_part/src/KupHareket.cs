/*
 * Pushes the rigidbody every physics step along the camera rig's right and forward axes, scaled by
 * the Joystick's sonuc and the static gucMiktari that scene and trigger scripts overwrite; Escape
 * quits.
 */
using UnityEngine;

[System.Serializable]
public class KupHareket : MonoBehaviour
{
	static public float gucMiktari = 50;
	private Transform kameraParentObjesi;
	
	private Joystick joystick;
	private AudioClip muzik;
	private AudioSource _audio;
	
	public void Start()
	{
		// Start requires the main camera to have a parent transform, because that parent's axes
		// make the push camera-relative.
		kameraParentObjesi = Camera.main.transform.parent;
		joystick = (Joystick)GetComponent(typeof(Joystick));
	}
	
	public void FixedUpdate()
	{
		if (Input.GetKey(KeyCode.Escape))
		   	Application.Quit();
		// Sadece kupun yüzeyinden iterken bi böüme merkezinden itsin diye yapıldı.
		Vector3 nokta = transform.position;
		nokta.y = nokta.y+0.5f;
		
		Vector2 konum = joystick.sonuc;
		
		// Example: a full right stick (1,0) with gucMiktari 125 applies a force of 125 along the
		// rig's right axis and none forward.
		rigidbody.AddForceAtPosition(kameraParentObjesi.right * konum.x * gucMiktari, nokta);
		rigidbody.AddForceAtPosition(kameraParentObjesi.forward * konum.y * gucMiktari, nokta);
	}
}
