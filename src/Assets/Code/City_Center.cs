/*
 * Holds the city's health, position and resource totals in static fields that other scripts read
 * and write. It also runs a countdown that sets create once it has run out.
 */
using UnityEngine;

[System.Serializable]
public class City_Center : MonoBehaviour
{	
	public static Transform Position;
	public static int Hp;
	// butao de criar meninos 
	byte button;
	
	public static int cont;
	
	//parte do criar guerreiro 
	byte counter ;
	byte Text ;
	public static float timer;
	public static int time;
	public GameObject Unidade;
	byte mouseOver;
	public static float x;
	public static float y;
	public static float z;
	
	
	// Recursos da city 
	
	
	public static int food; 
	public static int wood;
	public static int coal;
	public static int stone;
	public static int iron;
	public static int gold;
	public static int pop;
	public static bool create ;
	
	
	public virtual void Start ()
	{	
		// Zombies lower this through ZombieScript; at 0 or below the next Update ends the game.
		Hp = 20;
		Position = gameObject.transform;
		x = transform.position.x;
		y = transform.position.y;
		z = transform.position.z;
		cont = 1;
		timer = 5;
		mouseOver = 0;
		food = 100;
		gold = 500;
		wood = 110;
		stone = 30;
		coal = 20;
		
		
	}
	
	public virtual void Update ()
	{
		
		if ( Hp <= 0 )
		{
			
			Destroy (gameObject);
			// Freezing timeScale stops all deltaTime-driven movement and timers in every script.
			Time.timeScale = 0 ;
			Mouse.selectedBuilding = 666;
		}
		
		 
		if (timer > 0){
    		timer -= Time.deltaTime;
			// Whole seconds left, cut off toward zero; a timer of 3.7 gives 3.
			time = (int) timer ;
			create = false;
		}
		// Nothing here resets the timer, so once it reaches 0 create stays true.
		if (timer <= 0)
			create = true;
		
	}
	
	public virtual void OnMouseOver ()
	{
		
		if (Input.GetMouseButtonDown(0))
		{
			Mouse.selectedBuilding = 1;
			
			
			
			
		}
		
		
	}
}
