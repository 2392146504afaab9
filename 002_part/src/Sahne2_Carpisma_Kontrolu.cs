/*
 * Runs scene two's counters: "altin"-tagged objects add 10 coins and "yildiz"-tagged objects add
 * one star, each with a sound, and the collected object is destroyed after 0.2 s. Start finds the
 * two text meshes and sets the shared push strength and jump speed to 40. Update redraws both
 * counters every frame. Reaching KucukSilindir with at least 350 coins and 3 stars shows the
 * completion object, hides Orgo and sets a PlayerPrefs flag, and ground tagged OyunBitisZemini
 * loads the Loading scene.
 */
using UnityEngine;

public class Sahne2_Carpisma_Kontrolu : MonoBehaviour
{
	private TextMesh TxtCoins;
	private TextMesh TxtStars;
	public int Coins;
	public int Stars;
	private GameObject OyunTamamlama;
	private GameObject Orgo;
	
	public void Awake(){
		Orgo = GameObject.Find("Orgo").gameObject;
		OyunTamamlama = GameObject.Find("OyunTamamlama").gameObject;
		OyunTamamlama.SetActive(false);
	}
	
	public void Start () {
		TxtCoins = (TextMesh)GameObject.Find("TxtCoins").GetComponent(typeof(TextMesh));
		TxtCoins.text = "0 / 350";
		TxtStars = (TextMesh)GameObject.Find("TxtStars").GetComponent(typeof(TextMesh));
		TxtStars.text = "0 / 3";
		
		// These static values replace whatever the previous scene left behind.
		KupHareket.gucMiktari=40;
		properties.jumpSpeed=40;
	}
	
	public void Update () {
		
		TxtCoins.text = Coins + " / 350";
		TxtStars.text = Stars + " / 3";
	}
	
	public void OnTriggerEnter( Collider nesne )
	{					
		if(nesne.gameObject.tag =="altin") {
			Camera.main.audio.PlayOneShot(properties.coinAudioClip);
	       	Destroy(nesne.gameObject, 0.2f);
			Coins+=10;
			TxtCoins.text = Coins + " / 350";
		}
		
		if(nesne.gameObject.tag == "yildiz"){
			Camera.main.audio.PlayOneShot(properties.starAudioClip);
			Destroy(nesne.gameObject, 0.2f);
			Stars++;
			TxtStars.text = Stars + " / 3";
		}
		
		// 350 coins at 10 each means 35 pickups, and all three conditions must hold at the moment
		// of contact.
		if( nesne.gameObject.name == "KucukSilindir" && Stars >= 3 && Coins>=350){
			OyunTamamlama.SetActive(true);
			Orgo.SetActive(false);
			PlayerPrefs.SetString("WelbenoYazilim.Orgo.Sahne3","Evet");
		}
	}
	
	public void OnCollisionEnter( Collision nesne )
	{
		if( nesne.gameObject.tag == "OyunBitisZemini") {
			Application.LoadLevel("Loading");
		}
		
	}
}
