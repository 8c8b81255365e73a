using UnityEngine;


[System.Serializable]
public class VillagerButton : MonoBehaviour
{

	public GameObject Unit;
	
	// Use this for initialization
	public virtual void Start ()
	{
		
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
		// Spawns only when City_Center.timer equals 30, placed 0.2 up and 1 unit toward -z.
		if (City_Center.timer == 30 && Input.GetMouseButtonDown (1))
			Instantiate(Unit, new Vector3 (City_Center.x , City_Center.y + 0.2f , City_Center.z - 1) , Quaternion.identity);
	}
}
