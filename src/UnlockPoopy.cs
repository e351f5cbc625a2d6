/*
 * Spends 100 coins stored in PlayerPrefs to set the "poppy" flag, which Update checks every frame
 * to hide the first child and Unlock.
 */
using UnityEngine;

public class UnlockPoopy : MonoBehaviour {


	public GameObject Unlock;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (PlayerPrefs.GetInt ("poppy") == 1) {
			gameObject.transform.GetChild (0).gameObject.SetActive (false);
			Unlock.SetActive (false);
		}

	}

	public void buyPoopy(){

		// With fewer than 100 coins, nothing is spent or set.
		if (PlayerPrefs.GetInt ("coins") >= 100) {
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") - 100);
			Camera.main.GetComponent<SelectLevel> ().refreshCoins ();
			PlayerPrefs.SetInt ("poppy", 1);
		}

	}

}
