/*
 * Moves the camera. Q and E raise and lower it at 2 units per second, and WASD pans along
 * diagonals at velocidade. Each movement is allowed only while the position is inside the min/max
 * bounds.
 */
using UnityEngine;

[System.Serializable]
public class PlayerView : MonoBehaviour
{

	public int velocidade;
	public int minX;
	public int minY;
	public int minZ;
	public int maxX;
	public int maxY;
	public int maxZ;
	public int initialX;
	public int initialZ;
	/// <summary>
	/// Shared with Ally_Move: a unit follows the marker only when its id equals this value.
	/// </summary>
	public static int selected;

	public virtual void Start ()
	{
		
		Vector3 position = transform.position;
		// Integer division gives the middle height, for example minY 11 and maxY 20 give 15.
		position.y = (minY + maxY)/2;
		position.x = initialX;
		position.z = initialZ;
		transform.position = position;
		
						
		
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// 0 para cima 
		if (Input.GetKey(KeyCode.Q)){
			// The bound is checked before the step, so the camera can pass maxY by at most one
			// frame's movement.
			if (transform.position.y <= maxY){		
		
				transform.Translate(0 , Time.deltaTime * 2, 0);
    		}
		}
	
		
		
		// 1 para baixo
		if (Input.GetKey(KeyCode.E)){
			if (transform.position.y >= minY){		
				transform.Translate(0 , Time.deltaTime * - 2, 0); 
    		}
		}
		
		
		// 2 Para frente
		if (Input.GetKey(KeyCode.W)){
			if (transform.position.z < maxZ){
				if(transform.position.x <= maxX){	
					// Translate works in local space, so W moves the same amount along x and z, a
					// 45-degree diagonal. The checks use the world position.
					transform.Translate((Time.deltaTime * velocidade)  , 0, Time.deltaTime * velocidade);		
				}
			}
		}
		
		//3 esquerda
		if (Input.GetKey(KeyCode.A)){
			if (transform.position.x > minX){
				if (transform.position.z < maxZ){
		transform.Translate(-(Time.deltaTime * velocidade)  , 0, Time.deltaTime * velocidade);		
    		}		
			
			}	
		}	
			
		
		
		
		//4 para Tras 
		if (Input.GetKey(KeyCode.S)){
			if (transform.position.z > minZ){
				if (transform.position.x > minX){
		transform.Translate(-(Time.deltaTime * velocidade)  , 0, -(Time.deltaTime * velocidade));		
				
    			}
			}
		}
		
		
		//5 direita 
		if (Input.GetKey(KeyCode.D)){
			if (transform.position.x < maxX){
				if (transform.position.z > minZ){
		transform.Translate((Time.deltaTime * velocidade) , 0, -(Time.deltaTime * velocidade));		
    			}
			}
		}
	
		
	}
	 
	 
	 
	/// <summary>
	/// -1 matches no unit, because ids come from City_Center.cont, which starts at 0 or more and
	/// only counts up.
	/// </summary>
	public virtual void Main (){
		
		selected = -1;
	}
	
		
}
