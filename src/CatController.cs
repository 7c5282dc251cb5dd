/*
 * Destroys the GameObject this component is attached to.
 */
using UnityEngine;

public class CatController : MonoBehaviour {
	
	private void GrantCatTheSweetReleaseOfDeath(){
		Object.DestroyObject(this.gameObject);
	}
}
