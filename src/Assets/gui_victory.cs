/*
 * Draws two texture buttons: next level loads scene "konnichiha" and menu loads "mainMenu"; both
 * sit at fixed positions sized to their textures.
 */
using UnityEngine;

[System.Serializable]
public class gui_victory : MonoBehaviour 
{

	public Texture nextLevelBTN;
	public Texture menuBTN;


	public void Start () {
	
	}
	
	public void Update () {
	
	}
	
	public void OnGUI () {

		if (GUI.Button( new Rect(430,760, nextLevelBTN.width, nextLevelBTN.height), nextLevelBTN)){
			Application.LoadLevel("konnichiha");
		}
		if (GUI.Button( new Rect(430,850, menuBTN.width, menuBTN.height), menuBTN)){
			Application.LoadLevel("mainMenu");
		}
	}
}
