using UnityEngine;

/// <summary>
/// Boundary trigger that ends the Zeppelin game when the doge touches it.
/// </summary>
public class BoundController : MonoBehaviour {

	private GameObject dogeObject;
	private GameObject bg;
	private DogeZeppelinGameController gc;

	// Use this for initialization
	void Start () {
		dogeObject = GameObject.Find("doge");
		bg = GameObject.Find("background");
		// Requires a "background" object carrying DogeZeppelinGameController; otherwise gc is null
		// and endGame throws.
		gc = bg.GetComponent("DogeZeppelinGameController") as DogeZeppelinGameController;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		
		if(other.gameObject == dogeObject){
			gc.endGame();
		}
	}
}
