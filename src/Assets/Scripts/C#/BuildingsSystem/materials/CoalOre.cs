/*
 * Starts with 50 Coal and destroys its object once Coal is exactly zero.
 */
using UnityEngine;

[System.Serializable]
public class CoalOre : MonoBehaviour {

	[System.NonSerialized]
	public int Coal;

	void Start () {
		Coal = 50;
	}
	
	void Update () {
		if(Coal == 0)
			Destroy(gameObject);
	}
}
