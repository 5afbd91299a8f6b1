/*
 * Starts the attached audio once and keeps its object alive across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class menuBGmusic : MonoBehaviour {

	[System.NonSerialized]
	public static bool AudioBegin=false;
	
	public void Start () {
		
	}
	
	public void Update () {
		
	}
	
	/// <summary>
	/// The static flag survives scene changes, so later copies loaded with a scene neither play nor
	/// persist.
	/// </summary>
	public void Awake () {
		if(!AudioBegin){
			audio.Play();
			DontDestroyOnLoad(gameObject);
			AudioBegin = true;
		}
	}
}
