/*
 * A left click on this collider plays sound and sets Mouse.selectedBuilding to 4.
 */
using UnityEngine;

[System.Serializable]
public class ArcherCampSelector : MonoBehaviour {
	
	public AudioClip sound;
	
	void OnMouseOver()
	{
		if(Input.GetMouseButtonDown(0))
		{
			audio.PlayOneShot(sound);
			Mouse.selectedBuilding = 4;
		}
	}
}
