/*
 * Spins the object about its x axis at speed degrees per second for 90 seconds, then enables every
 * Inimigo object.
 */
using UnityEngine;

[System.Serializable]
public class Atmosfera01 : MonoBehaviour {
	
	public float speed;
	public float time;
	public GameObject[] Inimigo;
	
	void Start () {
	
	}
	
	void Update () {
	
		if(time >= 90)
		{
			for(int n = 0;n < Inimigo.Length;n ++)
			Inimigo[n].SetActive(true);
		}
		else
		{
			time += Time.deltaTime;
			transform.Rotate( Time.deltaTime * speed, 0,0);
		}
	}
}
