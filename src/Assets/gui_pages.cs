/*
 * Draws one back button, sized to its texture, that loads the "mainMenu" scene when clicked.
 */
using UnityEngine;

[System.Serializable]
public class gui_pages : MonoBehaviour {

	public Texture backBTN;


	public void Start () {
	
	}
	
	public void Update () {
	
	}

	public void OnGUI () {
		
		if (GUI.Button( new Rect(450,850, backBTN.width, backBTN.height), backBTN)){
			Application.LoadLevel("mainMenu");
		}
	}
}
