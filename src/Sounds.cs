using UnityEngine;
using UnityEngine.Purchasing;

public class Sounds : MonoBehaviour {

	public AudioSource aud;

	// Use this for initialization
	void Start () {

		// A missing "music" key reads as 0, so music plays by default.
		if (PlayerPrefs.GetInt ("music") == 0) {
			aud.Play ();
		}



	}
	
	// Update is called once per frame
	void Update () {

	}

	public void refreshMusic(){
		if (PlayerPrefs.GetInt ("music") == 0) {
			aud.Play ();
			aud.volume = 1;
		} else {
			aud.Stop ();
		}
	}

}
