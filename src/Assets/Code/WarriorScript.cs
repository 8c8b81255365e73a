using UnityEngine;

[System.Serializable]
public class WarriorScript : MonoBehaviour
{
	/// <summary>
	/// Static, so every WarriorScript instance shares one Hp and atack.
	/// </summary>
	public static int Hp;
	public static int atack;
	public Animator ANIM;
	public bool atacking;
	
	
	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
	}
}
