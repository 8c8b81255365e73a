/*
 * Draws the in-game bottom panel on each GUI pass: six resource counters read from City_Center's
 * static fields, then a panel chosen by Mouse.selectedBuilding. Each button branch spends
 * City_Center resources and then either instantiates a unit or enables a preplaced object. The
 * city center panel adds to City_Center.pop, while the school panel spends the static villagers
 * pool. Update copies School's position every frame, so school spawns follow it.
 */
using UnityEngine;

[System.Serializable]
public class Hud : MonoBehaviour {


	/// <summary>
	/// Seconds spent on the game-over screen; the application quits when it reaches 4.
	/// </summary>
	public float GOtimer;

	//food
	public Texture icofood;
	//wood
	public Texture icowood;
	//coal
	public Texture icocoal;
	//stone
	public Texture icostone;
	//iron
	public Texture icoiron;
	//gold
	public Texture icogold;
	//fazendas
	public GameObject faz1, faz2, faz3, faz4, faz5;
	/// <summary>
	/// How many of faz1 to faz5 have been enabled, from 0 to 5.
	/// </summary>
	public int faznumber;
	
	public Texture BackGUI;			//textura da janela
	public GUISkin skin;			//pincelzinho da janela (parte do fundo)
	public GUISkin GO;				//gameover
	
	/// <summary>
	/// Cooldown copied into City_Center.timer after each villager; Start sets it to 60.
	/// </summary>
	public int VilagerTimer;		//quanto tempo demora para trocar vilager
	public int timerRedPrice;
	
	public Texture Villager;		//imagem da janela
	public Texture VilagerTimerRed;	//imagem para diminuir o tempo para criar
	
	public GameObject Unit;			//unidade que vai criar
	
	/// <summary>
	/// Spawn point for new villagers, set in the inspector; the villager button uses it with z
	/// reduced by 1.2.
	/// </summary>
	public float vilposx,vilposy,vilposz;
	
	//vilagers
	[System.NonSerialized]
	public static int villagers;
	/// <summary>
	/// Gold prices for the school panel's miner, lumberjack, farmer and builder buttons.
	/// </summary>
	public int vlr_mineiro;
	public int vlr_lenhador;
	public int vlr_fazendeiro;
	public int vlr_construtor;
	public int vlr_villager;
	//imagens
	public Texture min,lumb,faz,@const;
	
	//variaveis para escola
	public float schoolposx,schoolposy,schoolposz;
	//objetos
	public GameObject farmer;
	public GameObject lumber;
	public GameObject miner;
	public GameObject builder;
	
	//existe construtor?
	public bool ExistBuilder;
	//BARRACA
	public Texture bookdraw; 					//imagem do livro PLACEHOLDER
	public GameObject barrack; 					//objeto da barraca
	public GameObject ArcherCamp;
	/// <summary>
	/// Once true, the barrack button has no effect, so the barrack is enabled at most once.
	/// </summary>
	public bool barrackExist;					//a barrack ja existe?
	public bool archercampExist;	
	public Texture barrackIco,ArcherCampIco; 	//icone para instanciar a barrack		
	public GameObject barrackSmoke,ArcherCampSmoke;// fumaça da barraca
	
	//fogueira
	public Texture Fireico;
	public GameObject Fire;
	/// <summary>
	/// Once true, the fire button has no effect, so Fire is enabled at most once.
	/// </summary>
	public bool FireExist;
	
	//audio dos sons
	public AudioClip BuildSound;
	
	void Start () 
	{
		// The gold button halves this starting value of 60.
		VilagerTimer = 60;
	}
	
	void Update () 
	{
		// Refreshed every frame so lumberjacks and miners spawn beside the school's current
		// position.
		schoolposx = School.posx;
		schoolposy = School.posy;
		schoolposz = School.posz;
	}
	
	void OnGUI()
	{
		// ## Desenha a interface
		GUI.skin = skin;
		GUI.depth = 1;
		
		// Backdrop over the left three quarters of the width and the bottom third of the height;
		// with integer division, a 1080-high screen gives y = 360*2 = 720 and height 360.
		GUI.DrawTexture(new Rect(0,Screen.height/3*2,Screen.width/4*3,Screen.height/3),BackGUI);
		
		
		// ## Desenha os recursos dos jogador
		//comida
		GUI.DrawTexture(new Rect(Screen.width/100*55,Screen.height/100*75,38,38),icofood);
		// Screen.width/100 is integer math, so a 1920 width gives 19*55 = 1045; each label sits 3
		// percent right of its icon and 1.5 percent lower.
		GUI.Label(new Rect(Screen.width/100*58,Screen.height/100*76.5f,38,38),City_Center.food.ToString());		
		//madeira
		GUI.DrawTexture(new Rect(Screen.width/100*55,Screen.height/100*80,38,38),icowood);
		GUI.Label(new Rect(Screen.width/100*58,Screen.height/100*81.5f,38,38),City_Center.wood.ToString());		
		//carvao
		GUI.DrawTexture(new Rect(Screen.width/100*55,Screen.height/100*85,38,38),icocoal);
		GUI.Label(new Rect(Screen.width/100*58,Screen.height/100*86.5f,38,38),City_Center.coal.ToString());		
		//pedra
		GUI.DrawTexture(new Rect(Screen.width/100*55,Screen.height/100*90,38,38),icostone);
		GUI.Label(new Rect(Screen.width/100*58,Screen.height/100*91.5f,38,38),City_Center.stone.ToString());		
		//ferro
		GUI.DrawTexture(new Rect(Screen.width/100*55,Screen.height/100*95,38,38),icoiron);
		GUI.Label(new Rect(Screen.width/100*58,Screen.height/100*96.5f,38,38),City_Center.iron.ToString());		
		//ouro
		GUI.DrawTexture(new Rect(Screen.width/100*55,Screen.height/100*70,38,38),icogold);
		// Gold is the top row at 70 percent, above food at 75.
		GUI.Label(new Rect(Screen.width/100*58,Screen.height/100*71.5f,38,38),City_Center.gold.ToString());	
	
		// ## Fim da desenha os recursos dos jogador
		
		// ## Controlador da interface de construcao
		if(Mouse.selectedBuilding == 0)//terrain
		{
	
		}
		
		// City center panel: buy villagers with food, or buy a shorter villager cooldown with
		// gold.
		if(Mouse.selectedBuilding == 1)//centro
		{
			GUI.depth = 2;
			GUI.Label(new Rect(Screen.width/100*1 ,Screen.height/100*68, 320, 320) , "Centro da Cidade" );
			
			//Villager
			if(GUI.Button(new Rect(Screen.width/100*4,Screen.height/100*80,64,64),Villager) &&
				City_Center.create &&
				City_Center.food >= 10)
				{
					// Reached only on a click with City_Center.create true and at least 10 food;
					// GUI.Button is the first operand, so the button is drawn even when the other
					// checks fail.
					City_Center.food -= 10;
					Instantiate(Unit,new Vector3(vilposx,vilposy,vilposz - 1.2f),Quaternion.identity);
					City_Center.pop += 1;
					// Restarts the countdown with the current value, which may already be halved.
					City_Center.timer = VilagerTimer;
					
				}
			// Each click costs 20 gold and halves VilagerTimer with integer division: 60, 30, 15,
			// 7, 3, 1, then 0.
			if(GUI.Button(new Rect(Screen.width/100*10,Screen.height/100*80,64,64),VilagerTimerRed) &&
				City_Center.gold >= 20)
			{
				City_Center.gold -= 20;
				VilagerTimer /= 2;
			}
			

			//imprime as variaveis
			GUI.Label(new Rect(Screen.width/100*7.8f,Screen.height/100*88,320,64) , City_Center.time.ToString() );
			
			//mostra o custo
			GUI.DrawTexture(new Rect(Screen.width/100*4,Screen.height/100*92,48,48),icofood);
			// Shows vlr_villager beside the food icon; the villager button subtracts a fixed 10
			// food.
			GUI.Label(new Rect((Screen.width/100*5.5f),Screen.height/100*94,28,28),vlr_villager.ToString());
		
			GUI.DrawTexture(new Rect(Screen.width/100*10.5f,Screen.height/100*92,48,48),icogold);
			GUI.Label(new Rect(Screen.width/100*12,Screen.height/100*94,28,28),"20");
			
		}
		
		
		// School panel: every unit button needs villagers above 0 and its vlr_ price in gold, and
		// each purchase removes one villager.
		if(Mouse.selectedBuilding == 2)//escola
		{
			GUI.depth = 2;
			GUI.Label(new Rect(Screen.width/100*1 ,Screen.height/100*68, 320, 64) , "Escola" );
			
			GUI.DrawTexture(new Rect (Screen.width/100*30,Screen.height/100*85,96,96),bookdraw);
			// Shows the current size of the static villagers pool.
			GUI.Label(new Rect(Screen.width/100*30,Screen.height/100*86,128,96), "Estudantes :  "+ villagers.ToString());
			
			//mostra o custo
			GUI.DrawTexture(new Rect(Screen.width/100*4.5f,Screen.height/100*92,48,48),icogold);
			GUI.Label(new Rect(Screen.width/100*6,Screen.height/100*94,28,28),vlr_fazendeiro.ToString());
			
			GUI.DrawTexture(new Rect(Screen.width/100*10.5f,Screen.height/100*92,48,48),icogold);
			GUI.Label(new Rect(Screen.width/100*12,Screen.height/100*94,28,28),vlr_lenhador.ToString());
			
			GUI.DrawTexture(new Rect(Screen.width/100*16.5f,Screen.height/100*92,48,48),icogold);
			GUI.Label(new Rect(Screen.width/100*18,Screen.height/100*94,28,28),vlr_mineiro.ToString());		
		
			// The farmer enables the next preplaced farm instead of spawning a unit: faznumber
			// goes from 0 to 1 and turns on faz1, and so on up to faz5.
			if(GUI.Button(new Rect(Screen.width/100*4,Screen.height/100 * 80 , 64, 64 ),faz) 
				&& faznumber < 5
				&& villagers > 0
				&& City_Center.gold >= vlr_fazendeiro)
			{
				// Incremented before the checks below, so the new count names the farm to enable.
				faznumber++;
				
				if(faznumber == 1) faz1.SetActive(true);
				if(faznumber == 2) faz2.SetActive(true);
				if(faznumber == 3) faz3.SetActive(true);
				if(faznumber == 4) faz4.SetActive(true);
				if(faznumber == 5) faz5.SetActive(true);
				
				villagers -= 1;
				City_Center.gold -= vlr_fazendeiro;
			}
			if(GUI.Button(new Rect(Screen.width/100*10,Screen.height/100 *80 , 64, 64 ),lumb) 
				&& villagers > 0
				&& City_Center.gold >= vlr_lenhador)
			{
				// Lumberjacks and miners both spawn 2 units below the school position on x and on
				// z.
				Instantiate(lumber,new Vector3(schoolposx - 2,schoolposy,schoolposz - 2),Quaternion.identity);
				villagers -= 1;
				City_Center.gold -= vlr_lenhador;
			}
			if(GUI.Button(new Rect(Screen.width/100*16,Screen.height/100 *80 , 64, 64 ),min) 
				&& villagers > 0
				&& City_Center.gold >= vlr_mineiro)
			{
				Instantiate(miner,new Vector3(schoolposx - 2,schoolposy,schoolposz - 2),Quaternion.identity);
				villagers -= 1;
				City_Center.gold -= vlr_mineiro;
			}
			// The builder is a preplaced object enabled once; after purchase, ExistBuilder hides
			// both this button and its price.
			if(!ExistBuilder)
			{
				if(GUI.Button(new Rect(Screen.width/100*22,Screen.height/100 *80 , 64, 64 ),@const) 
					&& villagers > 0
					&& City_Center.gold >= vlr_construtor)
				{
					builder.SetActive(true);
					villagers -= 1;
					City_Center.gold -= vlr_construtor;
					ExistBuilder = true;
				}
				
				GUI.DrawTexture(new Rect(Screen.width/100*22.5f,Screen.height/100*92,48,48),icogold);
				GUI.Label(new Rect(Screen.width/100*24,Screen.height/100*94,28,28),vlr_construtor.ToString());
			}
		}
		
		
		
		// Builder panel: each building costs wood and stone, can be built once, and enables its
		// preplaced object and its smoke; the barrack costs 50 wood and 10 stone, the archer camp
		// 60 and 20.
		if(Mouse.selectedBuilding == 5)//construtor
		{
			if(GUI.Button(new Rect(Screen.width/100*4,Screen.height/100 * 80 , 64, 64 ),barrackIco) 
				&& barrackExist == false
				&& City_Center.wood >= 50 
				&& City_Center.stone >= 10)
			{
				City_Center.wood -= 50;
				City_Center.stone -= 10;
				
				barrackExist = true;	
				barrack.SetActive(true); 
				// Plays BuildSound through this object's AudioSource when construction starts.
				audio.PlayOneShot(BuildSound);
				barrackSmoke.SetActive(true);
			}
			
			
			if(GUI.Button(new Rect(Screen.width/100*4,Screen.height/100 * 90 , 64, 64 ),ArcherCampIco) 
				&& archercampExist == false
				&& City_Center.wood >= 60 
				&& City_Center.stone >= 20)
			{
				City_Center.wood -= 60;
				City_Center.stone -= 20;
				
				archercampExist = true;	
				ArcherCamp.SetActive(true); 
				audio.PlayOneShot(BuildSound);
				ArcherCampSmoke.SetActive(true);
			}
		
		}
		
		
		// Fire panel: one fire for 20 coal.
		if(Mouse.selectedBuilding == 6)//fogueira
		{
			GUI.DrawTexture(new Rect(Screen.width/100*4.5f,Screen.height/100*92,48,48),icocoal);
			GUI.Label(new Rect(Screen.width/100*5.4f,Screen.height/100*98,28,28),"20");
			
		
			if(GUI.Button(new Rect(Screen.width/100*4,Screen.height/100 * 80 , 64, 64 ),Fireico) 
				&& FireExist == false && City_Center.coal >= 20)
			{

				// Fire is a preplaced object; FireExist stops this button from taking coal again.
				Fire.SetActive(true);
				City_Center.coal -= 20;
				FireExist = true;
			}
			
		}
		
		// Game-over state: switches to the GO skin and shows a full-screen label.
		if(Mouse.selectedBuilding == 666)//gameover
		{
			// Uses unscaled time, so the wait advances even when Time.timeScale is zero.
			GOtimer += Time.unscaledDeltaTime;
			GUI.skin = GO;
			GUI.Label(new Rect(0,0,Screen.width,Screen.height),"GAME OVER");
			if(GOtimer >=4) Application.Quit();
		}
	}
}
