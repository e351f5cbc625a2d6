/*
 * Shows one princess's saved outfit by switching child objects on and off from integers stored in
 * PlayerPrefs. The princess field picks which set of keys is read: the slot name plus that number,
 * such as haina1 or coroana4. CakeParts runs once in Start and again every frame in Update, so a
 * key written anywhere else shows up on the next frame with no event needed. Each slot is a child
 * of this object whose own children are the choices, and a stored value n turns on choice n-1 and
 * turns off the rest.
 */
using UnityEngine;

public class Princess : MonoBehaviour {
	/// <summary>
	/// Selects the key suffix, 1 to 4; any other value matches no branch in CakeParts and leaves
	/// every child as it was set in the scene.
	/// </summary>
	public int princess;
	// Use this for initialization
	void Start () {
		// Runs before the fgen check, so the pieces are shown from whatever is stored even on a
		// first launch, where every missing key reads as 0 and hides all choices.
		CakeParts ();
		// GetInt returns 0 for a key never written, so this branch is taken until some code stores
		// a non-zero fgen; the method called here is empty, while Puppy's method of the same name
		// is the one that stores 1.
		if(PlayerPrefs.GetInt("fgen") == 0)
		{
			firstCakeGenerate();
		}
	}

	void Update () {
		// Re-applies the outfit every frame, so the single visible choice per slot follows
		// PlayerPrefs within one frame, at the cost of 31 SetActive calls and many PlayerPrefs
		// reads per frame.
		CakeParts ();
	}

	/// <summary>
	/// Empty; Start calls it only while fgen reads 0.
	/// </summary>
	public void firstCakeGenerate(){



	}

	/// <summary>
	/// Every slot follows one rule: value 0 hides every choice; value n from 1 up to the choice
	/// count turns on child n-1 and turns off the others; a value above the count or below 0
	/// matches no index, so all choices end hidden. Slots map to fixed child indices of this
	/// object: haina 0, fusta 1, esarfa 2, coroana 3, colier 4, pantofi 5, so the object needs at
	/// least six children in that order, each with enough choices, or GetChild fails.
	/// </summary>
	public void CakeParts(){

		// Princess 1 reads the keys ending in 1; the four branches differ only in that suffix and
		// share the same child layout.
		if (princess==1) {

			//haina
			if(PlayerPrefs.GetInt("haina1")!=0){
				// Six choices under child 0; worked example: haina1 = 3 turns on child 0/2 and
				// turns off 0/0, 0/1, 0/3, 0/4 and 0/5.
				for(int i=0;i<6;i++){
					// Subtracting 1 maps the stored 1-based value to the 0-based child index; the
					// key is read again on each pass, not cached.
					if(PlayerPrefs.GetInt("haina1")-1==i){
						this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				// Value 0, the default for a key never saved, hides all six choices.
				for(int i=0;i<6;i++){
						this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}


			//fusta
			if(PlayerPrefs.GetInt("fusta1")!=0){
				// Six choices under child 1; fusta1 = 6 turns on only the last, index 5, while 7
				// would leave all six off.
				for(int i=0;i<6;i++){
					if(PlayerPrefs.GetInt("fusta1")-1==i){
						this.gameObject.transform.GetChild(1).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(1).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<6;i++){
						this.gameObject.transform.GetChild(1).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}

			//esarfa
			if(PlayerPrefs.GetInt("esarfa1")!=0){
				// Only four choices under child 2, so esarfa1 values 1 to 4 show a choice and 5 or
				// more show none.
				for(int i=0;i<4;i++){
					if(PlayerPrefs.GetInt("esarfa1")-1==i){
						this.gameObject.transform.GetChild(2).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(2).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<4;i++){
					this.gameObject.transform.GetChild(2).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}


			//pantofi
			
			if(PlayerPrefs.GetInt("pantofi1")!=0){
				// Child 5 holds five choices although this slot is handled fourth; pantofi1 = 5
				// shows index 4.
				for(int i=0;i<5;i++){
					if(PlayerPrefs.GetInt("pantofi1")-1==i){
						this.gameObject.transform.GetChild(5).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(5).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<5;i++){
					this.gameObject.transform.GetChild(5).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}


			//colier
			
			if(PlayerPrefs.GetInt("colier1")!=0){
				// Colier uses child 4 with five choices; the slots are handled in an order that
				// differs from their child indices, which has no effect since each slot touches
				// only its own children.
				for(int i=0;i<5;i++){
					if(PlayerPrefs.GetInt("colier1")-1==i){
						this.gameObject.transform.GetChild(4).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(4).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<5;i++){
					this.gameObject.transform.GetChild(4).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}


			//coroana

			
			if(PlayerPrefs.GetInt("coroana1")!=0){
				// Coroana uses child 3 with five choices and is the last slot applied for this
				// princess.
				for(int i=0;i<5;i++){
					if(PlayerPrefs.GetInt("coroana1")-1==i){
						this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<5;i++){
					this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
		}


		// Same six slots, children and counts as princess 1, read from keys ending in 2.
		if (princess==2) {
			
			//haina
			if(PlayerPrefs.GetInt("haina2")!=0){
				// Example: haina2 = 1 shows child 0/0 and hides 0/1 through 0/5.
				for(int i=0;i<6;i++){
					if(PlayerPrefs.GetInt("haina2")-1==i){
						this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<6;i++){
					this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			
			//fusta
			if(PlayerPrefs.GetInt("fusta2")!=0){
				for(int i=0;i<6;i++){
					if(PlayerPrefs.GetInt("fusta2")-1==i){
						this.gameObject.transform.GetChild(1).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(1).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<6;i++){
					this.gameObject.transform.GetChild(1).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			//esarfa
			if(PlayerPrefs.GetInt("esarfa2")!=0){
				// esarfa2 keeps the four-choice limit of child 2.
				for(int i=0;i<4;i++){
					if(PlayerPrefs.GetInt("esarfa2")-1==i){
						this.gameObject.transform.GetChild(2).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(2).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<4;i++){
					this.gameObject.transform.GetChild(2).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			
			//pantofi
			
			if(PlayerPrefs.GetInt("pantofi2")!=0){
				// pantofi2 goes to child 5, colier2 to child 4 and coroana2 to child 3, five
				// choices each.
				for(int i=0;i<5;i++){
					if(PlayerPrefs.GetInt("pantofi2")-1==i){
						this.gameObject.transform.GetChild(5).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(5).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<5;i++){
					this.gameObject.transform.GetChild(5).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			
			//colier
			
			if(PlayerPrefs.GetInt("colier2")!=0){
				for(int i=0;i<5;i++){
					if(PlayerPrefs.GetInt("colier2")-1==i){
						this.gameObject.transform.GetChild(4).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(4).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<5;i++){
					this.gameObject.transform.GetChild(4).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			
			//coroana
			
			
			if(PlayerPrefs.GetInt("coroana2")!=0){
				for(int i=0;i<5;i++){
					if(PlayerPrefs.GetInt("coroana2")-1==i){
						this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<5;i++){
					this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
		}

		// Third set of keys, suffix 3; the blocks are separate ifs rather than else-if, but since
		// princess holds one value at most one of them runs.
		if (princess==3) {
			
			//haina
			if(PlayerPrefs.GetInt("haina3")!=0){
				for(int i=0;i<6;i++){
					if(PlayerPrefs.GetInt("haina3")-1==i){
						this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<6;i++){
					this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			
			//fusta
			if(PlayerPrefs.GetInt("fusta3")!=0){
				// fusta3 = 0 or a missing key hides all six choices under child 1.
				for(int i=0;i<6;i++){
					if(PlayerPrefs.GetInt("fusta3")-1==i){
						this.gameObject.transform.GetChild(1).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(1).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<6;i++){
					this.gameObject.transform.GetChild(1).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			//esarfa
			if(PlayerPrefs.GetInt("esarfa3")!=0){
				// An esarfa3 value of 5 or 6, valid for the six-choice slots, shows nothing here.
				for(int i=0;i<4;i++){
					if(PlayerPrefs.GetInt("esarfa3")-1==i){
						this.gameObject.transform.GetChild(2).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(2).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<4;i++){
					this.gameObject.transform.GetChild(2).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			
			//pantofi
			
			if(PlayerPrefs.GetInt("pantofi3")!=0){
				for(int i=0;i<5;i++){
					if(PlayerPrefs.GetInt("pantofi3")-1==i){
						this.gameObject.transform.GetChild(5).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(5).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<5;i++){
					this.gameObject.transform.GetChild(5).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			
			//colier
			
			if(PlayerPrefs.GetInt("colier3")!=0){
				for(int i=0;i<5;i++){
					if(PlayerPrefs.GetInt("colier3")-1==i){
						this.gameObject.transform.GetChild(4).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(4).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<5;i++){
					this.gameObject.transform.GetChild(4).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			
			//coroana
			
			
			if(PlayerPrefs.GetInt("coroana3")!=0){
				for(int i=0;i<5;i++){
					if(PlayerPrefs.GetInt("coroana3")-1==i){
						this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<5;i++){
					this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
		}

		// Fourth set, suffix 4; after this block CakeParts returns with no other work.
		if (princess==4) {
			
			//haina
			if(PlayerPrefs.GetInt("haina4")!=0){
				for(int i=0;i<6;i++){
					if(PlayerPrefs.GetInt("haina4")-1==i){
						this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<6;i++){
					this.gameObject.transform.GetChild(0).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			
			//fusta
			if(PlayerPrefs.GetInt("fusta4")!=0){
				// fusta4 = 2 turns on child 1/1 only.
				for(int i=0;i<6;i++){
					if(PlayerPrefs.GetInt("fusta4")-1==i){
						this.gameObject.transform.GetChild(1).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(1).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<6;i++){
					this.gameObject.transform.GetChild(1).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			//esarfa
			if(PlayerPrefs.GetInt("esarfa4")!=0){
				for(int i=0;i<4;i++){
					if(PlayerPrefs.GetInt("esarfa4")-1==i){
						this.gameObject.transform.GetChild(2).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(2).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<4;i++){
					this.gameObject.transform.GetChild(2).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			
			//pantofi
			
			if(PlayerPrefs.GetInt("pantofi4")!=0){
				for(int i=0;i<5;i++){
					if(PlayerPrefs.GetInt("pantofi4")-1==i){
						this.gameObject.transform.GetChild(5).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(5).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				// pantofi4 = 0 hides children 5/0 through 5/4.
				for(int i=0;i<5;i++){
					this.gameObject.transform.GetChild(5).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			
			//colier
			
			if(PlayerPrefs.GetInt("colier4")!=0){
				for(int i=0;i<5;i++){
					if(PlayerPrefs.GetInt("colier4")-1==i){
						this.gameObject.transform.GetChild(4).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(4).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<5;i++){
					this.gameObject.transform.GetChild(4).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
			
			//coroana
			
			
			if(PlayerPrefs.GetInt("coroana4")!=0){
				// coroana4 = 4 shows child 3/3 and hides 3/0, 3/1, 3/2 and 3/4.
				for(int i=0;i<5;i++){
					if(PlayerPrefs.GetInt("coroana4")-1==i){
						this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.SetActive(true);
					}
					else{
						this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
			}
			else{
				for(int i=0;i<5;i++){
					this.gameObject.transform.GetChild(3).gameObject.transform.GetChild(i).gameObject.SetActive(false);
				}
			}
			
		}



	
	}
}
