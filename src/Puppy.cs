/*
 * Shows the puppy's saved accessories every frame from three PlayerPrefs keys, each a 1-based
 * choice among one child's children, and on a first run stores fgen as 1 and resets those keys to
 * 0.
 */
using UnityEngine;

public class Puppy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Runs before the first-run reset; missing keys already read 0, so the first frame hides
		// every choice either way.
		CakeParts ();
		if(PlayerPrefs.GetInt("fgen") == 0)
		{
			firstCakeGenerate();
		}
	}
	
	void Update () {
		CakeParts ();
	}

	public void firstCakeGenerate(){

		// Storing fgen makes later Start calls that check it skip this reset.
		PlayerPrefs.SetInt ("fgen", 1);
		PlayerPrefs.SetInt ("pap", 0);
		PlayerPrefs.SetInt ("zgarda", 0);
		PlayerPrefs.SetInt ("cos", 0);

	}

	public void CakeParts(){

		// zgarda drives child 2 with six choices; zgarda = 2 shows child 2/1 only, and 0 or above
		// 6 hides all.
		if(PlayerPrefs.GetInt("zgarda")!=0){
			for(int i=0;i<6;i++){
				if(PlayerPrefs.GetInt("zgarda")-1==i){
					this.gameObject.transform.GetChild(2).gameObject.transform.GetChild(i).gameObject.SetActive(true);
				}
				else{
					this.gameObject.transform.GetChild(2).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
		}
		else{
			for(int i=0;i<6;i++){
				this.gameObject.transform.GetChild(2).gameObject.transform.GetChild(i).gameObject.SetActive(false);
			}
		}

		// pap drives child 0 and cos child 1, five choices each.
		if(PlayerPrefs.GetInt("pap")!=0){
			for(int i=0;i<5;i++){
				if(PlayerPrefs.GetInt("pap")-1==i){
					this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(i).gameObject.SetActive(true);
				}
				else{
					this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
		}
		else{
			for(int i=0;i<5;i++){
				this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(i).gameObject.SetActive(false);
			}
		}
		if(PlayerPrefs.GetInt("cos")!=0){
			for(int i=0;i<5;i++){
				if(PlayerPrefs.GetInt("cos")-1==i){
					this.gameObject.transform.GetChild(1).gameObject.transform.GetChild(i).gameObject.SetActive(true);
				}
				else{
					this.gameObject.transform.GetChild(1).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
		}
		else{
			for(int i=0;i<5;i++){
				this.gameObject.transform.GetChild(1).gameObject.transform.GetChild(i).gameObject.SetActive(false);
			}
		}
	}
}
