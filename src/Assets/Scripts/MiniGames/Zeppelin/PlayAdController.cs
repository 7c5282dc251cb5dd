/*
 * Creates the Java ad object in Awake, then every frame calls showAd when the "showAd" preference
 * is 1 and hideAd otherwise.
 */
using UnityEngine;

public class PlayAdController : MonoBehaviour {
	private static PlayAdController controller;
	private static AndroidJavaObject jo;
	
	// Use this for initialization
	void Awake () {
		controller = this;
		jo = new AndroidJavaObject("com.example.googleplayplugin.playads");
	}
	
	void Update() {
		if ( PlayerPrefs.GetInt("showAd")==1 )
        	jo.Call("showAd");
		else
			jo.Call("hideAd");
	}
}
