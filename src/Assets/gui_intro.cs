/*
 * Draws two texture buttons at fixed pixel positions, each sized to its texture: start loads scene
 * "watashi" and back loads "mainMenu".
 */
using UnityEngine;

[System.Serializable]
public class gui_intro : MonoBehaviour {

	public Texture backBTN;
	public Texture startBTN;

	public void Start () {
	
	}
	
	public void Update () {
	
	}
	
	public void OnGUI () {
		
		if (GUI.Button( new Rect(430,760, startBTN.width, startBTN.height), startBTN)){
			Application.LoadLevel("watashi");
		}
		if (GUI.Button( new Rect(430,850, backBTN.width, backBTN.height), backBTN)){
			Application.LoadLevel("mainMenu");
		}
	}
}
