/*
 * Shows and sets the sound-effect and music switches stored in eff and music, where 0 means on and
 * any other value means off, activating the matching pair of button objects.
 */
using UnityEngine;
using UnityEngine.UI;
public class SelectSounds : MonoBehaviour {
	public GameObject SoundOn;
	public GameObject SoundOff;
	public GameObject MusicOn;
	public GameObject MusicOff;
	// Use this for initialization
	void Start () {
		UpdateSoundsButtons ();
	}
	
	// Update is called once per frame
	void Update () {

	}


	public void UpdateSoundsButtons(){
		Debug.Log(PlayerPrefs.GetInt("eff")+"  "+PlayerPrefs.GetInt("music"));

		// A missing key reads 0, so both switches start on.
		if (PlayerPrefs.GetInt ("eff") == 0) {
			SoundOn.SetActive(true);
			SoundOff.SetActive(false);		
		}
		else{
			SoundOn.SetActive(false);
			SoundOff.SetActive(true);	
		}
		
		if (PlayerPrefs.GetInt ("music") == 0) {
			MusicOn.SetActive(true);
			MusicOff.SetActive(false);		
		}
		else{
			MusicOn.SetActive(false);
			MusicOff.SetActive(true);		
		}
	}

	public void XActivateMusic(){



		// Each setter writes its key first and then refreshes the buttons so they match the new
		// value.
		PlayerPrefs.SetInt ("music", 0);

		UpdateSoundsButtons ();

	}
	public void XDisableMusic(){


		PlayerPrefs.SetInt ("music", 1);

		UpdateSoundsButtons ();

	}
	public void XActivateSounds(){


		PlayerPrefs.SetInt ("eff", 0);

		UpdateSoundsButtons ();

	}
	public void XDisableSounds(){
		PlayerPrefs.SetInt ("eff", 1);


		UpdateSoundsButtons ();
	}
}
