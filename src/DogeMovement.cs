/*
 * Makes this object follow the mouse in world space every frame. When it touches the donut object,
 * the donut jumps to a random point in the opposite horizontal and vertical half of the camera
 * view, and the hit is passed to the GrowingDogeGameController on the background object. Start
 * caches the camera extents, both scene lookups and the controller, and it must run before either
 * handler works.
 */
using UnityEngine;

public class DogeMovement : MonoBehaviour {
	
	private float moveSpeed = 2;		
	private float turnSpeed = 1;
	
	private Camera mainCamera;
	private Vector3 moveDirection;
	
	private float halfWidth;
	private float halfHeight;



	private Vector3 lastPosition;
	private Vector3 currentPosition;

	private GameObject donutObject;

	private float screenWidth;
	private float screenHeight;

	private Vector3 newPosition;

	private GameObject bg;
	private GameObject doge;

	private GrowingDogeGameController gc;

	private Vector3 grow;

	void Start(){

		doge = GameObject.Find("doge");
		newPosition = new Vector3(0,0,this.transform.position.z);
		// These are the full world-space size of the orthographic view; an orthographic size of 5
		// and aspect 1.6 give 16 by 10.
		screenWidth = Camera.main.orthographicSize * Camera.main.aspect * 2;
		screenHeight = Camera.main.orthographicSize * 2;
		donutObject = GameObject.Find("donut");
		mainCamera = Camera.main;
		halfWidth = mainCamera.orthographicSize * mainCamera.aspect;
		halfHeight = mainCamera.orthographicSize;
		moveDirection = Vector3.right;
		doge.transform.position = new Vector3(-0.5f,0,0);

		bg = GameObject.Find("background");
		gc = bg.GetComponent("GrowingDogeGameController") as GrowingDogeGameController;


		
	}
	void OnTriggerEnter2D(Collider2D other){
		GameObject o = other.gameObject;
		if(o == donutObject){

			Vector3 pos = donutObject.transform.position;

			float newX = pos.x;
			// The donut moves to the other side and stays 1 unit from the edge: at x = 3 with
			// width 16, the new x lies between -7 and 0.
			if(newX > 0.0f){
				newX = Random.Range(-screenWidth*0.5f+1,0.0f);
			}else{
				newX = Random.Range(0.0f,screenWidth*0.5f-1);
			} 
			
			float newY = pos.y;
			if(newY > 0.0f){
				newY = Random.Range(-screenHeight*0.5f+1,0.0f);
			}else{
				newY = Random.Range(0.0f,screenHeight*0.5f-1);
			} 

			newPosition.x = newX;
			newPosition.y = newY;


			donutObject.transform.position = newPosition;

			// Skipped when the background object has no GrowingDogeGameController.
			if(gc!= null) gc.hitFood(this.gameObject);


		}

	}
	
	// Update is called once per frame
	void Update () {
		Vector3 currentPosition = mainCamera.ScreenToWorldPoint(Input.mousePosition);
		Debug.Log("dogeX: " + this.transform.position.x + ", dogeY: " + this.transform.position.y);
		// The cursor point gets this object's depth so that moving it does not change z.
		currentPosition.z= this.transform.position.z;
		
		// Inside a margin of 0.5 from every edge, lastPosition is also recorded; the object
		// follows the cursor in both branches.
		if (
			currentPosition.x > -halfWidth + 0.5f && 
			currentPosition.x < halfWidth - 0.5f && 
			currentPosition.y > -halfHeight + 0.5f && 
			currentPosition.y < halfHeight - 0.5f
			){
			this.transform.position = currentPosition;
			lastPosition = currentPosition;

		}else{
			this.transform.position = currentPosition;
		}
	}
}
