/*
 * Keeps this rig on kupObjesi's position every frame and steers it with the Joystick on the same
 * object. sonuc.x yaws the rig by up to 120 degrees per second, and sonuc.y tilts the main camera
 * about the rig's right axis by up to 60 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class KameraHareket : MonoBehaviour
{
	public Transform kupObjesi;
	
	private Transform kameraObjesi;
	
	private Joystick joystick;
	
	public void Start()
	{
		kameraObjesi = Camera.main.transform;
		joystick = (Joystick)GetComponent(typeof(Joystick));
	}
	
	public void Update()
	{
		transform.position = kupObjesi.position;
		
		Vector2 konum = joystick.sonuc;
		
		//Kamerayı y eksenin etrafında çevir
		transform.Rotate(0, konum.x * -120 * Time.deltaTime, 0);
		//Kamerayı x eksenin etrafında çevir
		kameraObjesi.RotateAround(transform.position, transform.right, konum.y * 60 * Time.deltaTime);
	}
}
