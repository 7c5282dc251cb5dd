/*
 * Moves an obstacle left each frame at enemySpeed world units per second and ends the game when it
 * touches the doge. Once it leaves the camera view, it jumps back to the spawn point's x with a
 * new random height from the game controller. Obstacles below the middle are also shifted down by
 * the full view height plus two zeppelin heights.
 */
using UnityEngine;


public class SpikeController : MonoBehaviour {

	public float enemySpeed;


	private GameObject dogeObject;
	private Transform spawnPoint;
	
	private float time = 0f;
	
	
	//moving enemy sprite
	private GameObject enemy;

	private Camera mainCamera;

	private float screenHeight;

	private float initY;
	private float halfHeight;

	private GameObject bg;



	private DogeZeppelinGameController gc;

	private GameObject menuObject;
	private DelegateMenu menu;
	
	void OnBecameInvisible () {


		// Without a main camera there is no repositioning.
		if(Camera.main == null)
		return;


		float y;
		
		if(transform.position.y > 0){
			y = gc.getRandom();
			Debug.Log("top: "+y);
		}else{
			// Lower obstacles move down by twice the half view height plus twice the zeppelin
			// height; with orthographicSize 5 and zepHeight 1 that is 12 units below the random
			// value.
			y = gc.getRandom() - 2*halfHeight - 2*DogeZeppelinGameController.zepHeight;
		}

		
		transform.position = new Vector3(spawnPoint.position.x, y, transform.position.z);
	}

	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject == dogeObject){
			gc.endGame();
		}
	}

	// Use this for initialization
	void Start () {


		initY = transform.position.y;

		mainCamera = Camera.main;


		screenHeight = Screen.height;

		// Half of the vertical view in world units for an orthographic camera.
		halfHeight = mainCamera.orthographicSize;



		bg = GameObject.Find("background");
		gc = bg.GetComponent("DogeZeppelinGameController") as DogeZeppelinGameController;
		
		dogeObject = GameObject.Find("doge");
		spawnPoint = GameObject.Find("SpawnPoint").transform;

	}
	
	// Update is called once per frame
	void Update () {

		Vector3 pos = transform.position;
		pos.x -= enemySpeed * Time.deltaTime;

		transform.position = pos;
	
	}
}
