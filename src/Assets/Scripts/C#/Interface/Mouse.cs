/*
 * Hides the system cursor and draws normalCursor at the pointer on each GUI event; also holds the
 * shared static selectedBuilding code.
 */
using UnityEngine;

[System.Serializable]
public class Mouse : MonoBehaviour {
	


	
	public Texture2D normalCursor;
	[System.NonSerialized]
	public static int selectedBuilding;

	void Start ()
	{
		Screen.showCursor = false;
	}
	
	void OnGUI()
	{
		GUI.DrawTexture(new Rect(Event.current.mousePosition.x,Event.current.mousePosition.y,32,32),normalCursor);
	}
}
