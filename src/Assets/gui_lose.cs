/*
 * Shows two texture buttons at fixed screen positions, each sized to its texture: replay loads
 * scene "watashi" and menu loads "mainMenu".
 */
using UnityEngine;

[System.Serializable]
public class gui_lose : MonoBehaviour {


	public Texture replayBTN;
	public Texture menuBTN;

	public void Start () {
	
	}
	
	public void Update () {
	
	}
	
	public void OnGUI () {
		
		if (GUI.Button( new Rect(430,760, replayBTN.width, replayBTN.height), replayBTN)){
			Application.LoadLevel("watashi");
		}
		if (GUI.Button( new Rect(430,850, menuBTN.width, menuBTN.height), menuBTN)){
			Application.LoadLevel("mainMenu");
		}
	}
}
