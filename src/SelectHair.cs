/*
 * Equips a hair item when it is owned or marked default, with a 1-in-16 chance of adding a coin,
 * and hides child 0 once the item is owned.
 */
using UnityEngine;

public class SelectHair : MonoBehaviour {
	public int itemID;
	public bool defaultITM;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetInt ("hair" + itemID) == 1) {
				this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
				}
			
	}

	public void SelectHairStyle(){

		if(PlayerPrefs.GetInt("hair"+itemID)==1 || defaultITM == true){

			// Random.Range with int bounds excludes 16, so check runs 0 to 15 and a coin is added
			// with probability 1/16.
			int check = Random.Range(0,16);

			if(check == 0){
				PlayerPrefs.SetInt("coins",PlayerPrefs.GetInt("coins") + 1);
			}

			Camera.main.GetComponent<SelectLevel>().refreshCoins();
			print ("intra pana la schimbare si schimba");
			PlayerPrefs.SetInt("hairEquipped",itemID);
		}


	}
}
