using UnityEngine;

[System.Serializable]
public class Arvore : MonoBehaviour
{

	public int wood;
	// Use this for initialization
	public virtual void Start ()
	{
		// Holds 1000 wood and is removed when it reaches exactly zero.
		wood = 1000;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if(wood == 0)
		{
			Destroy(gameObject);
		}
	}
}
