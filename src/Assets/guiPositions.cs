/*
 * Logs the object's x and y once at start, converted by GUIUtility.ScreenToGUIPoint.
 */
using UnityEngine;

[System.Serializable]
public class guiPositions : MonoBehaviour {



	public void Start () {
		print(GUIUtility.ScreenToGUIPoint(new Vector2(transform.position.x, transform.position.y)));
	}
	
	public void Update () {
	
	}
}
