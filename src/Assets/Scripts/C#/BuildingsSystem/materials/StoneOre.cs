/*
 * Starts with 50 Stone and destroys its object once Stone is exactly zero.
 */
using UnityEngine;

[System.Serializable]
public class StoneOre : MonoBehaviour {

	[System.NonSerialized]
	public int Stone;

	void Start () {
		Stone = 50;
	}
	
	void Update () {
		if(Stone == 0)
			Destroy(gameObject);
	}
}
