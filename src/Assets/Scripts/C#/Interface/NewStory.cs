/*
 * Swaps the material to text2 and plays sound on hover, restores text1 on exit, and a left click
 * loads the scene Rising 01.
 */
using UnityEngine;

[System.Serializable]
public class NewStory: MonoBehaviour
{
	//text
	public Material text1;
	public Material text2;
	
	//audio
	public AudioClip sound;

	void Start ()
	{
	}
	
	void Update ()
	{
	}
	void OnMouseEnter()
	{
		audio.PlayOneShot(sound);
		transform.renderer.material = text2;
	}
	void OnMouseExit()
	{
		transform.renderer.material = text1;
	}
	void OnMouseOver()
	{
		if(Input.GetMouseButtonDown(0))
		Application.LoadLevel("Rising 01");
	}
}
