using UnityEngine;

[System.Serializable]
public class AtackAreaZ : MonoBehaviour
{
	Animator anim;

	// Use this for initialization
	public virtual void Start ()
	{
		anim = (Animator)GetComponent(typeof(Animator));
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
	
	/// <summary>
	/// Sets Hiting on touching an ally or the city center. Nothing here clears it.
	/// </summary>
	public virtual void OnCollisionEnter(Collision Colisor)
	{
		if(Colisor.gameObject.tag =="Ally" || Colisor.gameObject.tag == "CityCenter")
		{
			anim.SetBool("Hiting" , true);
		}
	}
}
