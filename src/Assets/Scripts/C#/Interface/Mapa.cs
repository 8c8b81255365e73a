/*
 * Pressing M toggles this camera between full screen and a bottom-right viewport 25 percent wide
 * and 30 percent high, with maxed tracking the state.
 */
using UnityEngine;

[System.Serializable]
public class Mapa: MonoBehaviour {

	public byte maxed;
	
	void Update () 
	{
		if(Input.GetKeyDown("m") && maxed == 0)
		{
			transform.camera.rect = new Rect(0,0,1,1);
			maxed = 1;
			Debug.Log(maxed);
		}
		
		else if(Input.GetKeyDown("m") && maxed == 1)
		{
			camera.rect = new Rect(0.75f,0,0.25f,0.3f);
			maxed = 0;
			Debug.Log(maxed);
		}
	}
}
