using UnityEngine;
using System.Xml.Serialization;

public class SesCal : MonoBehaviour {
	private AudioClip myAudioClip;
    // Use this for initialization
    void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        
    }
}
