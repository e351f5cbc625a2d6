using UnityEngine;

/// <summary>
/// Holds only an itemID and has no behaviour of its own.
/// </summary>
public class SelectHouseItems : MonoBehaviour {
	public int itemID;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
