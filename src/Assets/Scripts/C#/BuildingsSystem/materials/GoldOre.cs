/*
 * Starts with 50 Gold and destroys its object once Gold is exactly zero.
 */
using UnityEngine;

[System.Serializable]
public class GoldOre : MonoBehaviour {

	[System.NonSerialized]
	public int Gold;

	void Start () {
		Gold = 50;
	}
	
	void Update () {
		if(Gold == 0)
			Destroy(gameObject);
	}
}
