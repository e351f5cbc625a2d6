/*
 * Bobs the object between its start position and 0.5 units above it at 1 unit per second while run
 * is true.
 */
using UnityEngine;

public class ShowObject : MonoBehaviour {

	// Use this for initialization
	public Vector3 MoveTo;
	public Vector3 iniPos;
	public bool cantGrab;

	public bool run;
	public int direction;

	void Start () {
		MoveTo = this.transform.position;
		iniPos = MoveTo;
		iniPos.y+=0.5f;

	}
	
	// Update is called once per frame
	void Update () {

		if(run==true){


			if(direction==0){
				this.transform.position = Vector3.MoveTowards(this.transform.position, MoveTo, Time.deltaTime * 1);
			}
			// On the first frame the object already sits at MoveTo, so it turns upward at once;
			// Vector3 equality is approximate.
			if(this.transform.position==MoveTo){
				direction=1;
			}


			if(direction==1){
			this.transform.position = Vector3.MoveTowards(this.transform.position, iniPos, Time.deltaTime * 1);
			}
			
			if(this.transform.position==iniPos){
				direction=0;
			}
		}
	}
}
