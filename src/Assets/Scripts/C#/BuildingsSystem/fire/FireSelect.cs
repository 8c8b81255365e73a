/*
 * A left click sets Mouse.selectedBuilding to 6, opening Hud's fire panel.
 */
using UnityEngine;

[System.Serializable]
public class FireSelect : MonoBehaviour {

	void OnMouseOver()
	{
		if(Input.GetMouseButtonDown(0))
		{
			Mouse.selectedBuilding = 6;
		}
	}
}
