using UnityEngine;

[System.Serializable]
public class VillagerAnimator : MonoBehaviour
{
	public Animator ani;
	public float velocidade;
	
	// Use this for initialization
	public virtual void Start ()
	{
		ani = (Animator)GetComponent(typeof(Animator));
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
		velocidade = rigidbody.velocity.magnitude;
		
		// Feeds the rigidbody's current speed into the Animator's Speed parameter every frame.
		ani.SetFloat("Speed" , velocidade);
	}
}
