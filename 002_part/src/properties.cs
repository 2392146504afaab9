/*
 * Holds game-wide static values. Awake loads the audio clips from Resources into static fields
 * that the other scripts play through the main camera's AudioSource. jumpSpeed is multiplied by
 * 100 into a jump force and is overwritten in each scene's Start.
 */
using UnityEngine;

public class properties : MonoBehaviour {
	static public AudioClip muzik;
	static public float jumpSpeed =35; 
	static public AudioClip ziplaAudioClip;
	static public AudioClip coinAudioClip;
	static public AudioClip laserAudioClip;
	static public AudioClip alienAudioClip;
	static public AudioClip starAudioClip;	
	
	public void Awake () {
		// Resources.Load returns null when no asset exists at the path, so a missing clip leaves
		// its field null.
		muzik = (AudioClip)Resources.Load ("Music/Jump2",typeof(AudioClip));
		ziplaAudioClip = (AudioClip)Resources.Load ("Sound/Jump2",typeof(AudioClip));
		coinAudioClip = (AudioClip)Resources.Load ("Sound/Coin1",typeof(AudioClip));
		laserAudioClip = (AudioClip)Resources.Load ("Sound/Laser Gun",typeof(AudioClip));
		alienAudioClip = (AudioClip)Resources.Load ("Sound/Alien Wierdness",typeof(AudioClip));
		starAudioClip = (AudioClip)Resources.Load ("Sound/star",typeof(AudioClip));
	}
}
