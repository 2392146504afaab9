/*
 * canJump is a static flag shared by the jump buttons; any collision of this object sets it back
 * to true.
 */
using UnityEngine;

public class ZiplamaKontrolu : MonoBehaviour
{
	static public bool canJump = true;
	public void OnCollisionEnter() {
		if (!canJump) {
			canJump = true;
		}
	}
}
