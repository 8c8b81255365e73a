/*
 * Holds a static Villagers count and the inspector fields builder, farmer, miner and lumberjack.
 */
using UnityEngine;

[System.Serializable]
public class SchoolSystem : MonoBehaviour {

	[System.NonSerialized]
	public static int Villagers;
	
	public int builder;
	public int farmer;
	public int miner;
	public int lumberjack;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
}
