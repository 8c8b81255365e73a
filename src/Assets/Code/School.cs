/*
 * Publishes the school's world position in static fields so other scripts can read it.
 */
using UnityEngine;

[System.Serializable]
public class School : MonoBehaviour
{
	public static float posx;
	public static float posy;
	public static float posz;
	
	
	// Use this for initialization
	public virtual void Start ()
	{
		
		posx = transform.position.x;
		posy = transform.position.y;
		posz = transform.position.z;
		
	}
	
}
