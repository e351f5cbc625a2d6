/*
 * Loads scenes by name from button handlers, slides the camera toward a target set by the left,
 * right and shop buttons, shows the coin count and counts a stored timer down.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectLevel : MonoBehaviour {
	Vector3 MoveTo;
	public Text coins;
	public bool disableMoveTo;
	// Use this for initialization
	int cx=0;
	void Start () {
		MoveTo = new Vector3 (0,0,-10);
		if(coins){
			coins.text = PlayerPrefs.GetInt("coins").ToString();}

		// The ad call is made only if an object named ADMOB exists in the loaded scene.
		if(GameObject.Find("ADMOB")){
			GameObject.Find("ADMOB").GetComponent<admobdemo>().showInterstitial();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(!disableMoveTo){
			transform.position = Vector3.MoveTowards(transform.position, MoveTo, Time.deltaTime * 10);}

		// Decrements while non-negative, so it stops on the first frame the value drops below 0,
		// ending slightly negative; a missing key reads 0 and is decremented once.
		if(PlayerPrefs.GetFloat("timer") >=0){
			PlayerPrefs.SetFloat("timer", PlayerPrefs.GetFloat("timer") - Time.deltaTime);}
	
	}
	
	public void OpenJanet()
	{
		Application.LoadLevel("Janet");
	}

	public void OpenLinda()
	{
		Application.LoadLevel("Linda");
	}


	public void OpenSophie()
	{
		Application.LoadLevel("sophie");
	}


	public void OpenElise()
	{
		Application.LoadLevel("Elisa");
	}
	
	public void OpenCakeShop()
	{
		Application.LoadLevel("ShopCake");
	}
	public void OpenDressShop()
	{
		Application.LoadLevel("ShopDress");
	}
	public void OpenHairShop()
	{
		Application.LoadLevel("ShopHair");
	}
	public void OpenMapShop()
	{
		Application.LoadLevel("map");
	}

	public void OpenShop()
	{
		Application.LoadLevel("ShopInShop");
	}

	public void OpenShop2()
	{
		Application.LoadLevel("ShopInShop2");
	}

	public void OpenHome()
	{
		Application.LoadLevel("Home");
	}

	public void OpenHair()
	{
		Application.LoadLevel("Hair");
	}



	public void OpenDressUpCamera()
	{
		Application.LoadLevel("DressUpCamera");
	}

	public void OpenCake(){
		Application.LoadLevel ("Cake");
	}
	public void OpenPuppyClean(){
				Application.LoadLevel ("PoopyGameRoom");
	}
	public void OpenPuppyDress(){
		Application.LoadLevel ("PuppyDress");
	}

	public void OpenMakeUp()
	{
		Application.LoadLevel ("MakeUp");
	}

	public void MoveCameraToRight(){
		// Example: cx 24 becomes 28; at 28 the target stays put.
		if(cx<28){
			cx=cx+4;
		}
		MoveTo = new Vector3 (cx,0,-10);
	
	}
	public void MoveCameraToLeft(){
		if(cx>=4){
			cx=cx-4;
		}
		MoveTo = new Vector3 (cx,0,-10);

	}

	/// <summary>
	/// Leaves cx unchanged, so a later left or right press steps from cx rather than from 17.5.
	/// </summary>
	public void secondShopPart(){
		MoveTo = new Vector3 (17.5f,0,-10);
	}

	public void firstShopPart(){
		MoveTo = new Vector3 (0,0,-10);
	}

	public void refreshCoins(){
		coins.text = PlayerPrefs.GetInt("coins").ToString();
	}
}
