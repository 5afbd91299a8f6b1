using UnityEngine;

[System.Serializable]
public class guiPositions : MonoBehaviour {



	public void Start () {
		Vector2 temp;
		temp = new Vector2(transform.position.x, transform.position.y);
		print(GUIUtility.ScreenToGUIPoint(temp)) ;
	}
	
	public void Update () {
	
	}
}
