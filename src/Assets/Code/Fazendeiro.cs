using UnityEngine;

[System.Serializable]
public class Fazendeiro : MonoBehaviour
{

	public float timer;
	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
		timer += Time.deltaTime;
		
		// Adds one food per 12 seconds; any time past 12 is discarded.
		if (timer >= 12)
		{
			City_Center.food ++;
			timer = 0 ;
		}
	}
}
