/*
 * Removes its own object when a collider tagged "player" enters its trigger.
 */
using UnityEngine;

[System.Serializable]
public class neons : MonoBehaviour {

	public void Start () {
	
	}
	
	public void Update () {
	
	}
	
	public void OnTriggerEnter (Collider hit) {
		if(hit.gameObject.tag == "player")
		{
			Destroy(gameObject);
		}
	}
}
