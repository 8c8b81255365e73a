/*
 * A left click plays sound and sets Mouse.selectedBuilding to 1, opening Hud's city center panel.
 */
using UnityEngine;

[System.Serializable]
public class CenterCitySelector : MonoBehaviour {
	

	public AudioClip sound;
	
	void OnMouseOver()
	{
		if(Input.GetMouseButtonDown(0))
		{
			audio.PlayOneShot(sound);
			Mouse.selectedBuilding = 1;
		}
	}

	
}
