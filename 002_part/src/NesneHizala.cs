/*
 * Keeps the "Zipla" GUITexture jump button positioned every frame and makes target jump when a
 * touch or mouse press hits it. A jump adds an upward force of properties.jumpSpeed * 100 and
 * clears ZiplamaKontrolu.canJump, which the next collision sets true again.
 */
using UnityEngine;

[System.Serializable]
public class NesneHizala : MonoBehaviour {
	private GUITexture ziplamaTusu;
	public GameObject target;

	public int joystickEbat = 128;
	public int hareketAlaniYaricap = 128;
	public float yatayBoslukYuzde = 10;
	public float dikeyBoslukYuzde = 15;
	public int dx;
	public int dy;
	public int joystickKenar;
	public int yaricap;

	public void Start () {
		ziplamaTusu = GameObject.Find("Zipla").guiTexture;
	}
	
	public void Update () {
		joystickKenar = joystickEbat;
		yaricap = hareketAlaniYaricap;
		// The button is a joystickEbat-pixel square offset from the bottom-right corner. On a
		// 1920x1080 screen, x = 1920 - 192 - 128 = 1600 and y = 162, since pixelInset y counts up
		// from the bottom.
		dx = (int) (Screen.width * yatayBoslukYuzde / 100);
		dy = (int) (Screen.height * dikeyBoslukYuzde / 100);
		
		Rect inset = ziplamaTusu.pixelInset;
		inset.y = dy;
		inset.x = Screen.width - dx - joystickKenar;
		inset.height = joystickKenar;
		inset.width = joystickKenar;
		ziplamaTusu.pixelInset = inset;
		// A hit in any touch phase counts, so the canJump flag is what prevents repeated jumps
		// while the finger stays down.
		foreach (Touch dokunma in Input.touches) {
			if (ZiplamaKontrolu.canJump && ziplamaTusu.HitTest(dokunma.position)) {
				target.rigidbody.AddForce(Vector3.up* properties.jumpSpeed*100 );
				ZiplamaKontrolu.canJump=false;
			}
		}
	}
	
	public void OnMouseDown() {
		if ( ZiplamaKontrolu.canJump && ziplamaTusu.HitTest(Input.mousePosition)) {
			target.rigidbody.AddForce(Vector3.up * properties.jumpSpeed*100 );
			ZiplamaKontrolu.canJump=false;
		}
	}
}
