/*
 * A left click sets Mouse.selectedBuilding to 0, for which Hud draws no panel.
 */
using UnityEngine;

[System.Serializable]
public class TerrainSelector : MonoBehaviour {


	void OnMouseOver()
	{
		if(Input.GetMouseButtonDown(0))
		{
			Mouse.selectedBuilding = 0;
		}
	}
}
