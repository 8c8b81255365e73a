/*
 * Draws a drag-selection rectangle while the left mouse button is held.
 */
using UnityEngine;

[System.Serializable]
public class Selector : MonoBehaviour
{
	
	
	public Vector2 p0; 
	public Vector2 pf;
	public Texture2D rectangle;
	
	 public virtual void OnGUI(){
    	// Input.mousePosition counts y from the bottom of the screen and GUI coordinates count it
    	// from the top, so y is flipped.
    	if(Input.GetMouseButtonDown(0))
    	p0 = new Vector2(Input.mousePosition.x , 
    	                 Screen.height - Input.mousePosition.y);
    	
    	if(Input.GetMouseButton(0)){
    	
    		pf = new Vector2(Input.mousePosition.x , 
    	                 Screen.height - Input.mousePosition.y);
    	                    
    		// Dragging up or left makes the width or height negative.
    		GUI.DrawTexture(new Rect(p0.x,p0.y ,pf.x-p0.x , pf.y-p0.y) ,
    		 	                rectangle);                   
    		                                
    	}         
    }
}
