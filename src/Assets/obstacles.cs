/*
 * Moves the object along z at obstacle_speed units per second, scaled by frame time.
 */
using UnityEngine;

[System.Serializable]
public class obstacles : MonoBehaviour {


	public float obstacle_speed;


	public void Start () {
	}
	
	public void Update () {
		Vector3 pos = transform.position;
		pos.z += obstacle_speed * Time.deltaTime;
		transform.position = pos;
	}
}
