/*
 * Draws the main menu as a column of texture buttons in OnGUI, each loading its own scene when
 * clicked; the lower five sit 70 pixels apart from y 600 down.
 */
using UnityEngine;

[System.Serializable]
public class gui_mainmenu : MonoBehaviour {

	public Texture btnTexture;
	public Texture wordbankBTN;
	public Texture deckBTN;
	public Texture costumesBTN;
	public Texture settingsBTN;
	public Texture quitBTN;

	public void OnGUI () {
		
		// Unlike the others, this button uses a fixed 295 by 128 rect instead of its texture's
		// size.
		if (GUI.Button( new Rect(65,453,295,128), btnTexture)){
			Application.LoadLevel("intro");
		}
		if (GUI.Button( new Rect(75,600, wordbankBTN.width, wordbankBTN.height), wordbankBTN)){
			Application.LoadLevel("wordBank");
		}
		if (GUI.Button( new Rect(75,670, deckBTN.width, deckBTN.height), deckBTN)){
			Application.LoadLevel("deck");
		}
		if (GUI.Button( new Rect(75,740, costumesBTN.width, costumesBTN.height), costumesBTN)){
			Application.LoadLevel("costumes");
		}
		if (GUI.Button( new Rect(75,810, settingsBTN.width, settingsBTN.height), settingsBTN)){
			Application.LoadLevel("settings");
		}
		// Only writes a log message; no scene is loaded.
		if (GUI.Button( new Rect(75,880, quitBTN.width, quitBTN.height), quitBTN)){
			Debug.Log("quit this");
		}
	}
}
