/*
 * Positions the "Zipla" jump button every frame as a square sized by a percentage of screen height
 * and offset from the bottom-right corner by percentages. When a touch hits the button, it plays
 * the jump sound, pushes target up by properties.jumpSpeed * 100 and clears
 * ZiplamaKontrolu.canJump.
 */
using UnityEngine;

[System.Serializable]
public class guijoystick : MonoBehaviour {
	private GUITexture ziplamaTusu;
	public GameObject target;

	public int joystickEbat = 128;
	public int hareketAlaniYaricap = 128;
	public float joystickEbatYuzde=15;
	public float hareketAlaniYaricapYuzde=15;
	public float yatayBoslukYuzde=10;
	public float dikeyBoslukYuzde=15;
	public int dx;
	public int dy;
	public int joystickKenar;
	public int yaricap;
	
	public void Start () {
		ziplamaTusu = GameObject.Find("Zipla").guiTexture;
	}
	
	public void Update () {
		// Example: 15% of a 1080 pixel high screen gives a 162 pixel button side.
		joystickKenar = (int) (Screen.height * joystickEbatYuzde / 100);
		yaricap = (int) (Screen.height * hareketAlaniYaricapYuzde / 100);
		dx = (int)(Screen.width * yatayBoslukYuzde / 100);
		dy = (int) (Screen.height * dikeyBoslukYuzde / 100);
		
		Rect inset = ziplamaTusu.pixelInset;
		inset.y = dy;
		inset.x = Screen.width - dx - joystickKenar;
		inset.height = joystickKenar;
		inset.width = joystickKenar;
		ziplamaTusu.pixelInset = inset;
		foreach(Touch dokunma in Input.touches) {
			if (ZiplamaKontrolu.canJump && ziplamaTusu.HitTest( dokunma.position )) {
				// A touch jumps only after its Began phase, so the frame the finger lands does
				// nothing, and the jump comes on a later frame while the finger is still on the
				// button.
				if (dokunma.phase != TouchPhase.Began) {
					Camera.main.audio.PlayOneShot(properties.ziplaAudioClip);
					target.rigidbody.AddForce(Vector3.up* properties.jumpSpeed*100 );
					ZiplamaKontrolu.canJump=false;
				}
			}
		}
	}
}
