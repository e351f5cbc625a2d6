// Stand-in for the AdMob plug-in's script: ad services are not rebuilt here, so it shows no ad and
// only says that one was asked for.
using UnityEngine;

public class admobdemo : MonoBehaviour {

	public void showInterstitial(){
		Debug.Log("admobdemo: interstitial ad asked for; this stand-in shows none");
	}
}
