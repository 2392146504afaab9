/*
 * Restores Time.timeScale to 1 on start and sets SahneYukle.levelname to "FrmAna2" before
 * BtnAnaMenuGeriDon loads the Loading scene.
 */
using UnityEngine;

public class Sahne_GenelAyarlar : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Time.timeScale = 1f;
        SahneYukle.levelname = "FrmAna2";
	}

    void BtnAnaMenuGeriDon()
    {
        Application.LoadLevel("Loading");
    }
}
