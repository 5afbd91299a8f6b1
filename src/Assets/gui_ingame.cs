/*
 * A component whose Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class gui_ingame : MonoBehaviour {


	public void Start () {
	
	}
	
	public void Update () {
	
	}
}
