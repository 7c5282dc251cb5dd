/*
 * Places the object once, at Start, relative to one edge of the main orthographic camera's view.
 * The camera's own position is not used, so edges are measured from the world origin, and the
 * offsets shift the object from that edge.
 */
using UnityEngine;

public class ScreenRelativePosition : MonoBehaviour {
	public enum ScreenEdge {
		LEFT,
		RIGHT,
		TOP,
		BOTTOM
	}
	
	public ScreenEdge screenEdge;
	public float xOffset;
	public float yOffset;
	// Use this for initialization
	void Start () {
		Vector3 position = transform.position;
		
		Camera cam = Camera.main;
		
		switch(screenEdge){
			case ScreenEdge.RIGHT:
				// Half the view width is aspect times orthographicSize. Size 5 at 16:9 puts the
				// right edge near x 8.89.
				position.x = cam.aspect * cam.orthographicSize + xOffset;
				position.y = yOffset;
				break;
			case ScreenEdge.TOP:
				position.y = cam.orthographicSize + yOffset;
				position.x = xOffset;
				break;
			case ScreenEdge.LEFT:
				position.x = -cam.aspect * cam.orthographicSize + xOffset;
				position.y = yOffset;
				break;
			case ScreenEdge.BOTTOM:
				position.y = -cam.orthographicSize + yOffset;
				position.x = xOffset;
				break;
			
		}
		
		transform.position = position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
