/*
 * A unit (villager, miner or lumberjack) that, while selected, walks toward the path marker,
 * gathers resources from ore or forest it bumps into, and unloads them at the city center.
 * OnCollisionEnter picks the resource type, caches the node's component and sets mining. Update
 * then moves the unit only when it is not mining, and adds one unit of that resource every two
 * seconds until the carried amount reaches 10.
 */
using UnityEngine;

[System.Serializable]
public class Ally_Move : MonoBehaviour
{
	/// <summary>
	/// Taken from City_Center.cont in Start and matched against PlayerView.selected to decide
	/// whether this unit follows the marker.
	/// </summary>
	public int id;
	public int hp;
	public int atq_crt;
	public int atq_perf;
	public int atq_dem;
	public int def_crt;
	public int def_perf;
	public int def_dem;
	public int speed ;
	public Animator anim;
	/// <summary>
	/// Looked up again every frame, so it is null whenever no marker exists.
	/// </summary>
	public GameObject pather;
	
	// RECURSOS MINERACAO//	
	
	
	
	 public static byte trg_ext;
	float delay;
	float timer;
	/// <summary>
	/// Set by OnCollisionEnter on an ore or forest contact and cleared by Update once the carried
	/// amount hits 10; while true the unit does not walk.
	/// </summary>
	public bool  mining ;
	public int Coal ;   
	public int Stone ;
	public int iron ;
	public int Gold ;
	public int wood ;
	/// <summary>
	/// Resource being gathered: 1 stone, 2 coal, 3 iron, 4 gold, 5 wood. It picks the Update block
	/// that runs and the cached node component it draws from.
	/// </summary>
	public int tipo;
	StoneOre stoneOre;
	CoalOre coalOre;
	IronOre ironOre;
	GoldOre goldOre;
	Arvore arvore;
	
	
	
	public virtual void  Start (){
		
	anim = (Animator)GetComponent(typeof(Animator));
	Stone =0;
	iron = 0 ;
	Coal = 0;
	Gold = 0;
	wood = 0;
	
	// Each unit takes the current counter and bumps it, so units created one after another get ids
	// 1, 2, 3 and so on.
	id = City_Center.cont;
	City_Center.cont ++;
	
	Debug.Log("id =  " + id);
	Debug.Log("cont =  " + City_Center.cont);
    }
    public virtual void Update (){
		// Unity names an instantiated copy of a prefab with a "(Clone)" suffix, and this lookup
		// finds the first object with that name.
		pather = GameObject.Find("PathFinder(Clone)");
		if(PlayerView.selected == id && !mining && pather != null)
		{
			transform.LookAt(pather.transform);
			// Zeroing the quaternion's z and then x components keeps mostly the yaw of the LookAt
			// result, so the unit does not tilt toward a marker above or below it.
			Quaternion rotation = transform.rotation;
			rotation.z = 0 ;
			transform.rotation = rotation;
			rotation = transform.rotation;
			rotation.x = 0;
			transform.rotation = rotation;
			// Moves along the unit's own forward axis at one world unit per second, whatever the
			// frame rate.
			transform.Translate(0 ,0 , Time.deltaTime * 1 );			
		}
		
		if (mining && tipo == 1){
			
			// The timer collects frame time and is set back to 0 at each gain, dropping any
			// overshoot. At 60 fps a gain comes about every 120 frames, so going from 0 to 10
			// takes about 20 seconds.
			delay = 2.0f;		
    		timer += Time.deltaTime;
			anim.SetBool("mining", true);
			
			Debug.Log("Mining Ativado");
    		if (Stone < 10)
    		{
    			if(timer >= delay)
    			{
    				timer = 0;
    				Stone ++;
    				stoneOre.Stone -- ;
						
    			}
   				
			}else {
				// At the cap of 10 mining stops and the animation flag is cleared, which lets the
				// unit walk again.
				mining = false;
				anim.SetBool("mining", false);
			}
		}
	if (mining && tipo == 2){
			
			delay = 2.0f;		
    		timer += Time.deltaTime;
			anim.SetBool("mining", true);
			
			Debug.Log("Mining Ativado");
    		if (Coal< 10)
    		{
    			if(timer >= delay)
    			{
    				timer = 0;
    				Coal ++;
    				coalOre.Coal -- ;
						
    			}
   				
			}else {
				mining = false;
				anim.SetBool("mining", false);
			}
		}
	
	if (mining && tipo == 3){
			
			delay = 2.0f;		
    		timer += Time.deltaTime;
			anim.SetBool("mining", true);
			
			Debug.Log("Mining Ativado");
    		if (iron < 10)
    		{
    			if(timer >= delay)
    			{
    				timer = 0;
    				iron ++;
    				ironOre.Iron -- ;
						
    			}
   				
			}else {
				mining = false;
				anim.SetBool("mining", false);
			}
		}
	
	if (mining && tipo == 4){
			
			delay = 2.0f;		
    		timer += Time.deltaTime;
			anim.SetBool("mining", true);
			
			Debug.Log("Mining Ativado");
    		if (Gold < 10)
    		{
    			if(timer >= delay)
    			{
    				timer = 0;
    				Gold ++;
    				goldOre.Gold -- ;
						
    			}
   				
			}else {
				mining = false;
				anim.SetBool("mining", false);
			}
		}
	
	
	
	if (mining && tipo == 5){
		Debug.Log("entrou no if de cortar madeira");
			delay = 2.0f;		
    		timer += Time.deltaTime;
			anim.SetBool("mining", true);
			
			if (wood  < 10)
    		{
    			if(timer >= delay)
    			{
    				timer = 0;
    				wood ++;
					arvore.wood --;
						
    			}
   				
			}else {
				mining = false;
				anim.SetBool("mining", false);
			}
		}
	
}
 /// <summary>
 /// A left click while the cursor is over this unit's collider makes it the selected unit.
 /// </summary>
 public virtual void OnMouseOver (){
		
		
		if (Input.GetMouseButtonDown(0))
		
		{
			PlayerView.selected = id;	
			Debug.Log("selecionado =  " + PlayerView.selected);
		}
		 
 }
 
 public virtual void OnCollisionEnter (Collision Colisor)
 {
 		
		// A villager touching the school is removed and counted into Hud.villagers.
		if (Colisor.gameObject.tag =="school" && gameObject.tag == "Villager")
		{
 			Hud.villagers ++;
 			Destroy(gameObject);
		}
	
		// Convertidor Lenhador// 
	if (Colisor.gameObject.tag =="Forest" && gameObject.tag == "Lumberjack" && wood < 10)
		{
 			
 			
 			Debug.Log("Entrou na Zona de cortar mandeira");
 			mining = true;
 			tipo = 5;
 			arvore = (Arvore)Colisor.gameObject.GetComponent(typeof(Arvore));
 			transform.LookAt(Colisor.transform);
		}
	
	// Unloading at the city center adds the whole carried amount to the shared total and empties
	// the unit.
	if (Colisor.gameObject.tag =="CityCenter" && gameObject.tag == "Lumberjack")
		{
 			
 			
 			City_Center.wood += wood  ;
 			wood = 0;
		}
	 
	 
		//COnvertendo Miner //
	
	 if (Colisor.gameObject.tag =="CityCenter" && gameObject.tag == "Miner")
		{
 			
 			
 			City_Center.stone += Stone  ;
 			Stone = 0;
 			City_Center.coal += Coal  ;
 			Coal = 0;
 			City_Center.iron += iron  ;
 			iron = 0;
 			City_Center.gold += Gold  ;
 			Gold = 0;
		}
	
	
	 // Mining only starts below the cap of 10. The node's component is cached here so that Update
	 // can lower the node's own stock for each unit gained.
	 if (Colisor.gameObject.tag =="OreStone" && gameObject.tag == "Miner" && Stone < 10)
		{
 			
 			mining = true;
 			tipo = 1;
 			stoneOre = (StoneOre)Colisor.gameObject.GetComponent(typeof(StoneOre));
 			transform.LookAt(Colisor.transform);
		}
	 
	 if (Colisor.gameObject.tag =="OreCoal" && gameObject.tag == "Miner" && Coal <10)
		{
 			
 			mining = true;
 			tipo = 2;
 			coalOre = (CoalOre)Colisor.gameObject.GetComponent(typeof(CoalOre));
			transform.LookAt(Colisor.transform);
		}
	 
	 if (Colisor.gameObject.tag =="OreIron" && gameObject.tag == "Miner" && iron < 10)
		{
 			
 			mining = true;
 			tipo = 3;
 			ironOre = (IronOre)Colisor.gameObject.GetComponent(typeof(IronOre));
			transform.LookAt(Colisor.transform);
		}
	 
	 
	  if (Colisor.gameObject.tag =="OreGold" && gameObject.tag == "Miner" && Gold < 10)
		{
 			mining = true;
 			tipo = 4;
			goldOre = (GoldOre)Colisor.gameObject.GetComponent(typeof(GoldOre));
			transform.LookAt(Colisor.transform);
		}
	 
 }
}
