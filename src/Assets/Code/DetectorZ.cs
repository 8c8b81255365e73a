using UnityEngine;

[System.Serializable]
public class DetectorZ : MonoBehaviour
{

	// Use this for initialization
	public virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
	
	public virtual void OnCollisionEnter (Collision colisor)
	{
		
		// An ally touching this object replaces the city center as the ZombieScript target.
		if (colisor.gameObject.tag == "Ally" )
		{
			((ZombieScript)GetComponent(typeof(ZombieScript))).Alvo = colisor.gameObject.transform;
		}
			
			
	}
}
