/*
 * Swaps the renderer's material to text2 and plays sound when the pointer enters, and restores
 * text1 when it leaves.
 */
using UnityEngine;

[System.Serializable]
public class LoadGame : MonoBehaviour {
	
	public Material text1;
	public Material text2;
	
	//audio
	public AudioClip sound;

	void Start () {
	
	}
	
	void Update () {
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
	}
}
