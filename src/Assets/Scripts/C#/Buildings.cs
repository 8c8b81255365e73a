/*
 * Raises the object 0.25 units per second until its y reaches 0.0009.
 */
using UnityEngine;

[System.Serializable]
public class Buildings : MonoBehaviour {
	
	void Start () {
	}
	
	void Update () {

		if(transform.position.y >= 0.0009f) return ;
		transform.Translate(0, Time.deltaTime * 0.25f, 0);

	}
}
