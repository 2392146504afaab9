/*
 * Runs scene one's scoring. Awake finds the score text and hides the completion object, and Start
 * sets the shared push and jump strengths. Each trigger with an "altin"-tagged object plays the
 * coin sound, adds 10 points and destroys that object. Reaching KucukSilindir with at least 560
 * points shows the completion object, hides Orgo and saves a PlayerPrefs flag, and hitting ground
 * tagged OyunBitisZemini loads the Loading scene.
 */
using UnityEngine;

public class Sahne1_Carpisma_Kontrolu : MonoBehaviour
{
	private TextMesh TxtPuan;
	public int Puan;
	private GameObject OyunTamamlama;
	public AudioClip myAudioClip;
	private GameObject Orgo;
	
	public void Awake(){
		Orgo = GameObject.Find("Orgo").gameObject;
		OyunTamamlama = GameObject.Find("OyunTamamlama").gameObject;
		OyunTamamlama.SetActive(false);
		
		TxtPuan = (TextMesh)GameObject.Find("TxtPuan").GetComponent(typeof(TextMesh));
	}
	
	public void Start () {
		TxtPuan.text = "SCORE: 0";
		KupHareket.gucMiktari=125;
		properties.jumpSpeed = 75;
	}
	
	public void Update () {
		try {
			// The text is rewritten every frame, so the "SCORE:" text set in OnTriggerEnter is
			// replaced on the next frame.
			TxtPuan.text = Puan + " / 560";
		} catch {}
	}
	
	public void OnTriggerEnter( Collider nesne )
	{			
		if(nesne.gameObject.tag =="altin") {
			Camera.main.audio.PlayOneShot(properties.coinAudioClip);
	       	Destroy(nesne.gameObject, 0.2f);
			Puan+=10;
			TxtPuan.text = "SCORE: " + Puan ;
		}
		
		// At 10 points per coin, 560 points means 56 coins.
		if( nesne.gameObject.name == "KucukSilindir" && Puan >= 560){
			OyunTamamlama.SetActive(true);
			Orgo.SetActive(false);
			PlayerPrefs.SetString("BelleTra.Orgo.Sahne2","Evet");
			PlayerPrefs.Save();
		}
	}
		
	public void OnCollisionEnter( Collision nesne )
	{
		if( nesne.gameObject.tag == "OyunBitisZemini") {
			Application.LoadLevel("Loading");
		}
	}
}
