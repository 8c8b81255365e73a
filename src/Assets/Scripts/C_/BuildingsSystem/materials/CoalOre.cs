using UnityEngine;

[System.Serializable]
public class CoalOre : MonoBehaviour {

	[System.NonSerialized]
	public static int Coal;

	void Start () {
		Coal = 50;
	}
	
	void Update () {
		if(Coal == 0)
			Destroy(gameObject);
	}
}
