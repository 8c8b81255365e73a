/*
 * A move marker that removes itself when a unit, a building or a resource node touches it, or when
 * Delete is pressed.
 */
using UnityEngine;

[System.Serializable]
public class PathFinder : MonoBehaviour
{

	public virtual void OnCollisionEnter (Collision colisor)
	{
		
		if (colisor.gameObject.tag == "Villager" || colisor.gameObject.tag == "Builder" || colisor.gameObject.tag == "Miner" || colisor.gameObject.tag == "Lumberjack" || colisor.gameObject.tag == "Farmer" || colisor.gameObject.tag == "Soldier" ||colisor.gameObject.tag == "archer"||colisor.gameObject.tag == "Build" ||colisor.gameObject.tag == "OreIron" ||colisor.gameObject.tag == "OreGold" ||colisor.gameObject.tag == "OreCoal" ||colisor.gameObject.tag == "OreStone" ||colisor.gameObject.tag == "Forest" ||colisor.gameObject.tag == "school" ||colisor.gameObject.tag == "CityCenter")
		{
				// Removing the marker makes the Find call in Ally_Move return null, so the
				// selected unit stops walking.
				Destroy (gameObject);
		}
			
			
	}
	
	public virtual void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Delete))
			Destroy(gameObject);
	}
}
