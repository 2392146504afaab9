/*
 * Downloads the image at url when the scene starts and, once the download completes, sets it as
 * the texture of the "Reklam" GUITexture.
 */
using UnityEngine;
using System.Collections;

public class ReklamKodlari : MonoBehaviour {

	private GUITexture Artalan;
	private GUITexture reklam;
	
	public string url = "http://www.images.example/Resimler/Reklam.jpg";
	
	public IEnumerator Start () {
		WWW www = new WWW (url);
		yield return www;
		reklam = GameObject.Find("Reklam").guiTexture;
		reklam.texture = www.texture;
	}
}
