using UnityEngine;

[System.Serializable]
public class AtackAreaZ : MonoBehaviour
{

	// Use this for initialization
	public virtual void Start ()
	{
		ZombieScript.anim = (Animator)GetComponent(typeof(Animator));
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
	
	public virtual void OnCollisionEnter(Collision Colisor)
	{
		if(Colisor.gameObject.tag =="Ally" || Colisor.gameObject.tag == "CityCenter")
		{
			ZombieScript.anim.SetBool("Hiting" , true);
		}
	}
}
