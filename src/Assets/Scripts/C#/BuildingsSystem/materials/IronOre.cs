/*
 * Starts with 50 Iron and destroys its object once Iron is exactly zero.
 */
using UnityEngine;

[System.Serializable]
public class IronOre : MonoBehaviour {

	[System.NonSerialized]
	public int Iron;

	void Start () {
		Iron = 50;
	}
	
	void Update () {
		if(Iron == 0)
			Destroy(gameObject);
	}
}
