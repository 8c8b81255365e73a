/*
 * Adds frame time to timer and stops the particle emitter once timer passes 5.5 seconds.
 */
using UnityEngine;

[System.Serializable]
public class SmokeOfBuilds : MonoBehaviour {
	
	public float timer;
	void Start () {
	
	}
	
	void Update () {
	
		timer += Time.deltaTime;
	
		if(timer > 5.5f)
		particleEmitter.emit = false;
	}
}
