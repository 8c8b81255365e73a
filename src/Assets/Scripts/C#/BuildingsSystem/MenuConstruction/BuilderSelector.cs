/*
 * A left click plays sound and sets Mouse.selectedBuilding to 5, opening Hud's building panel.
 */
using UnityEngine;

[System.Serializable]
public class BuilderSelector : MonoBehaviour {
	
	public AudioClip sound;
	
	void OnMouseOver()
	{
		if(Input.GetMouseButtonDown(0))
		{
			audio.PlayOneShot(sound);
			Mouse.selectedBuilding = 5;
		}
	}
}
