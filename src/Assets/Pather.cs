/*
 * Places copies of prefab c where a right click's ray hits the scene, looking up to 200 units
 * away.
 */
using UnityEngine;

[System.Serializable]
public class Pather : MonoBehaviour
{
	
	public GameObject c;
	public virtual void Update ()
	{
		
		// Needs a Camera component on the same object.
		Ray ray = camera.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		if (Physics.Raycast(ray, out hit, 200) && Input.GetMouseButtonDown(1)	 && Ally_Move.trg_ext == 0 ){
			
			Instantiate(c, hit.point, Quaternion.identity);
			// After the first placement the flag is 1, so later clicks take the else branch and
			// also place a copy.
			Ally_Move.trg_ext = 1;
		}else {
				if (Physics.Raycast(ray, out hit, 200) && Input.GetMouseButtonDown(1)	 && Ally_Move.trg_ext == 1 ){
			
					Instantiate(c, hit.point, Quaternion.identity);
	
				}
		}
	}										
}
