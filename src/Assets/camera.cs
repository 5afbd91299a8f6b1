/*
 * Slides the object along z at camera_speed units per second, scaled by frame time.
 */
using UnityEngine;

[System.Serializable]
public class camera : MonoBehaviour {


	public float camera_speed;


	public void Start () {
	
	}
	
	public void Update () {
		Vector3 pos = transform.position;
		pos.z += camera_speed * Time.deltaTime;
		transform.position = pos;
	
	}
}
