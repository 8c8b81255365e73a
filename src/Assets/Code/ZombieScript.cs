/*
 * A zombie that walks toward its target, which starts as the city center. It stops to attack when
 * it touches an ally or the city center, and uses a two-second cooldown to damage the city.
 */
using UnityEngine;

[System.Serializable]
public class ZombieScript : MonoBehaviour
{
	/// <summary>
	/// Set to the city center in Start, changed by DetectorZ and by collisions, and kept after
	/// contact ends.
	/// </summary>
	public Transform Alvo;
	public GameObject CityCenter;
	public float velocidade ;
	public bool atacking;
	public Animator anim;
	public float timer;
	public bool Cdano;
	
	// Use this for initialization
	public virtual void Start ()
	{
		
		anim = (Animator)GetComponent(typeof(Animator));
		
		Alvo = CityCenter.transform;
		atacking = false;
		
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(!atacking)
		{
			transform.LookAt(Alvo);
			Quaternion rotation = transform.rotation;
			rotation.z = 0 ;
			transform.rotation = rotation;
			rotation = transform.rotation;
			rotation.x = 0;
			transform.rotation = rotation;
			// Moves forward at one unit per second, with the same upright correction as Ally_Move.
			transform.Translate(0 ,0 , Time.deltaTime * 1 );
			velocidade = rigidbody.velocity.magnitude;
			anim.SetFloat("Vel" ,velocidade);
		}
		else {
			timer += Time.deltaTime;
			// Arms one hit every 2 seconds of contact, so a single zombie takes a 20 HP city down
			// in about 40 seconds.
			if(timer >= 2)
			{
				Cdano = true;
				timer = 0 ;
			}
		}
	}

	public virtual void OnCollisionEnter(Collision Colider)
	{
		if (Colider.gameObject.tag=="Ally"||Colider.gameObject.tag=="CityCenter"){
			
			Alvo = Colider.gameObject.transform;
			atacking = true;
			anim.SetBool("Hiting", true);
			
		}
		
		
	}
	
	public virtual void OnCollisionStay(Collision Colider)
	{
		// Each armed hit is used up here, and it lowers Hp only when the object being touched is
		// the city center.
		if ( Cdano && Colider.gameObject.tag=="CityCenter")
		{
			Cdano = false;
			City_Center.Hp -- ;
		}
		
		
	}
	
	public virtual void OnCollisionExit(Collision Colider)
	{
		// Leaving contact with any collider sends the zombie walking again.
		atacking = false;
		
		
	}
}
