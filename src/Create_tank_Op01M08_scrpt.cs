/*
23.04.2016
 */
using UnityEngine;

/// <summary>
/// Spawns enemy tanks at the top of the screen while tanks are not stopped and the armored train
/// still has hit points. Each spawn shortens the delay to the next one.
/// </summary>
public class Create_tank_Op01M08_scrpt : MonoBehaviour
{
	private GameController gameController;

	// deklarovani prefabricated tank0x gameobjects pro jejich pozdejsi tvoreni v chromu behem behu hry
	public GameObject tank01;
    public GameObject tank02;
    public GameObject tank03;
    public GameObject tank04;
    public GameObject tank05;
    public GameObject tank06;
    public GameObject tank07;

    // prozatimni promena - jaky tank zrovna tvorim
    // v pameti se menit nebudou pouze gameobjects objekty tvorene na panelu jsou prekryvaji tyto pomocne objekty
    private GameObject whichTank;
    
	/// <summary>
	/// Game time after which the next tank may spawn. It only moves forward when a tank is actually
	/// created.
	/// </summary>
	public float nextTank; 				// Nastavuje casovou hodnotu pointeru casu na dalsi budouci hodnotu referovaneho casu
	public int tankCounter;				// slouzi v GUI spocitani pridanych
	private Vector2 tankStartPosition;   // promena pro urceni v jakych [x,y] souradnicich se tank vytvori
	private float randomXAxis;			// pouziva se pro nahodne generovani polohy x
	/// <summary>
	/// Starts at 0, the same as randomXAxis, so nothing spawns until a new X has been drawn at
	/// least 1 unit away from 0.
	/// </summary>
	private float lastAddedTankX;		// kontrola poslende polohy pri vytvoreni tanku

	// pouziva se v podminkach pro urceni typu tanku a obsahu hry
	private int level = 1;
    private int part = 1;

	// Nastavuje ridici hru, zvetsovani rychlosti generovani tanků 
	public float tankRate = 20F;
	
	// Maximalni pocet Tanků na herni ploce , zvysovani pro dalsi level tohoto gameplay
	public int maximumTanks = 4;

	// Uroven kontrola pro dopredne zjisteni , zda prisli na radu
	private bool canICreateTank = true;
						
	/// <summary>
	/// Finds the controller once by tag. If none is found, only a log line is written.
	/// </summary>
	void Start()
	{
		GameObject gameControllerObject = GameObject.FindWithTag ("GameController");
		if (gameControllerObject != null)
		{
			gameController = gameControllerObject.GetComponent <GameController>();
		}
		if (gameControllerObject == null)
		{
			Debug.Log("Nemuzu najit objekt Game Controller!");
		}
	}
    /// <summary>
    /// CreateTank runs every frame. The timer, the cap and the spacing check decide whether a tank
    /// actually appears.
    /// </summary>
    void Update()
	{ 
		// prid dalsi tank , pokud neni GameOver nebo Scene is Paused
		if (gameController.stopTanks == false)
	    CreateTank ();
	}

    void CreateTank()		// tvoriva funkce , resi umisteni a vytvoreni tank na panelu
	{
		// Counts live tanks by tag, so every tank prefab must carry the "Tank" tag to count
		// towards the cap.
		GameObject[] tanks = GameObject.FindGameObjectsWithTag("Tank"); // ulozeni vsech prvku do pole "tanks"

		// With fewer than 2 tanks alive the timer is ignored, so a spawn is tried every frame
		// until the spacing check passes.
		if (Time.time > nextTank || tanks.Length < 2)	// protoze inicializace Time.time=0 promena nextTank je aktualizovana po volani teto podminky
		{
			int aTrainObjectHits; // slouzi k uchovani skore aby kod pokud se spusti v jedne scene scene se stejnym nazvem hledaneho objektu
			var armoredTrain = GameObject.Find("Armored Train");
			// Spawning stops once the train's hitpoints reach 0 or below.
			aTrainObjectHits = armoredTrain.GetComponent<Train_Move_sc>().hitpoints;
			if (aTrainObjectHits > 0)
			{
				// At or above the cap no new X is drawn. randomXAxis then still equals
				// lastAddedTankX, or lies within 1 of it, so the spacing check below rejects the
				// spawn.
				if (tanks.Length < maximumTanks)
				{
					TankType(1, 1); // provadim rozhodovaci funkci o druhu tanku pro level 1 a part 1
					randomXAxis = Random.Range (-2.3F, 2.3F); // nahodne zvoleni x axis to be used for crating tank, range in Unity coordinates
					
					// tank03 gets a wider band, -4 to 4 inclusive, instead of -2.3 to 2.3.
					if (whichTank == tank03) {
						randomXAxis = Random.Range (-4F, 4F); // pro tank03 se lisi nahodny rozsah ,sirsi nez ostatni teto hry
					}  
				} 

				// Kontrola - pokud je nove zvolene x souradnice maleho nebo stejneho rozdilu v souradnich y s nyni predchozi x souradnici, tank nebude vytvoren
				if (randomXAxis > (lastAddedTankX -1) && randomXAxis < (lastAddedTankX + 1))
				{
					// Rejected: the new X lies strictly within 1 unit of the last spawn. nextTank
					// is left unchanged, so another X is drawn next frame.
					canICreateTank = false;
				}
				else
				{
					canICreateTank = true;
				}
				
				if (canICreateTank == true)	// pokud je podmka ok , pokracuj k pomocnemu promenami, pokracuj ke tvorive System
				{
					// Uses the rate from before this spawn's decrease. For example, at tankRate 20
					// the next timed spawn comes 20 s later.
					nextTank = Time.time + tankRate; // nastavuje novou hodnotu m pro budouci test pointeru casu s referencnim casem
					// Y 6.3 places the tank at the top edge in world units.
					tankStartPosition = new Vector2 (randomXAxis, 6.3F); //  posouvame bod vykresleni  o hodnotu 6.3 Y v Unity coordinates plus pridavame hodnotu x
				
					Instantiate (whichTank, tankStartPosition, transform.rotation); // Slouzi k tvorive vybraneho prefabricated tank gameobject
	
					tankCounter++; // pro GUI zobrazeni pocet Tanku which has been added to the game so far

					// tyto podminky iteratoru urcuji rychlost zvetsovani herniho rytmu, kdy se meni ramovy baraz tanku
					tankRate = tankRate - 0.5F;
					// Part 1 drops 0.5 per spawn from 20. After 31 spawns it reaches 4.5, is reset
					// to 20 and part 2 begins.
					if (tankRate < 5F && part == 1)
					{
						tankRate = 20F;
						part = 2;
						Debug.Log("LEVEL " + level + "Part " + part);
					}
					// This check runs right after the reset above, with tankRate back at 20, so
					// both steps cannot fire in the same spawn. Part 2 ends after 21 spawns (20 to
					// 9.5).
					if (tankRate < 10F && part == 2)
					{
						level = level +1;
						if (level > 6)
						{
							// The level stops at 6.
							level = 6;
						}
						tankRate = 20F;
						part = 1;
						Debug.Log("LEVEL " + level + "Part " + part);
					}
					// Stored only for a created tank, so the spacing is always measured from the
					// last real spawn.
					lastAddedTankX = randomXAxis;		 // ulozime pro kontrolu o linii v testovacim rozsahu tanku nesouceho same x souradnice
				}
			}
		}
    }

	//  Urceni druhu typu tanku
    void TankType (int level, int part)
	{
		// Random.Range with ints excludes the maximum: Range(1,9) gives 1 to 8. tank01, tank02 and
		// tank03 each get 2/8, tank04 and tank05 each 1/8.
		if (level == 1 && part == 1)
		{
			int rnd; // nova promena rnd = nahodne cislo , se nestara o shodnost paternu vygenerovaneho cisla (random)
			rnd = Random.Range (1,9); // spojitost s promenou WhichTank .
			Debug.Log("Tvorim tank jehoz cislo je = " + rnd);
			if (rnd > 0 && rnd <= 2)
			{
				whichTank = tank01;
			}
			if (rnd > 2 && rnd <= 4)
			{
				whichTank = tank02;
			}
			if (rnd == 5 || rnd == 6)
			{
				whichTank = tank03;
			}
			if (rnd == 7)
			{
				whichTank = tank04;
			}
			if (rnd == 8)
			{
				whichTank = tank05;
			}
		}

		if (level == 1 && part == 2)
		{
			int rnd;
			// Range(1,22) gives 1 to 21. tank01 gets 10/21, tank02 10/21, tank03 1/21.
			rnd = Random.Range (1,22);
			if (rnd > 0 && rnd <= 10)
			{
				whichTank = tank01;
			}
			if (rnd > 10 && rnd <= 20)
			{
				whichTank = tank02;
			}
			if (rnd == 21)
			{
				whichTank = tank03;
			}
		}

		if (level == 2 && part == 1)
		{
			int rnd;
			rnd = Random.Range (1,22);
			if (rnd >= 1 && rnd <= 5)
			{
				whichTank = tank01;
			}
			if (rnd >= 6 && rnd <= 15)
			{
				whichTank = tank02;
			}
			if (rnd >= 16 && rnd <= 20)
			{
				whichTank = tank03;
			}
			if (rnd == 21)
			{
				whichTank = tank04;
			}
			if (rnd == 22)
			{
				whichTank = tank07;
			}
		}

		if (level == 2 && part == 2)
		{
			int rnd;
			rnd = Random.Range (1,22);
			if (rnd >= 1 && rnd <= 5)
			{
				whichTank = tank01;
			}
			if (rnd >= 6 && rnd <= 12)
			{
				whichTank = tank02;
			}
			if (rnd >= 13 && rnd <= 20)
			{
				whichTank = tank03;
			}
			if (rnd == 21)
			{
				whichTank = tank04;
			}
		}

		if (level == 3 && part == 1)
		{
			int rnd;
			rnd = Random.Range (1,22);
			if (rnd >= 1 && rnd <= 2)
			{
				whichTank = tank01;
			}
			if (rnd >= 3 && rnd <= 5)
			{
				whichTank = tank02;
			}
			if (rnd >= 6 && rnd <= 15)
			{
				whichTank = tank03;
			}
			if (rnd >= 16 && rnd <= 20)
			{
				whichTank = tank04;
			}
			if (rnd == 21)
			{
				whichTank = tank05;
			}
			if (rnd == 22)
			{
				whichTank = tank07;
			}					
		}

		if (level == 3 && part == 2)
		{
			int rnd;
			rnd = Random.Range (1,22);
			if (rnd == 1)
			{
				whichTank = tank01;
			}
			if (rnd >= 2 && rnd <= 4)
			{
				whichTank = tank02;
			}
			if (rnd >= 5 && rnd <= 12)
			{
				whichTank = tank03;
			}
			if (rnd >= 13 && rnd <= 20)
			{
				whichTank = tank04;
			}
			if (rnd == 21)
			{
				whichTank = tank05;
			}
		} 
		
		if (level == 4 && part == 1)
		{
			int rnd;
			rnd = Random.Range (1,22);
			if (rnd == 1)
			{
				whichTank = tank01;
			}
			if (rnd >= 2 && rnd <= 3)
			{
				whichTank = tank02;
			}
			if (rnd >= 4 && rnd <= 6)
			{
				whichTank = tank03;
			}
			if (rnd >= 7 && rnd <= 15)
			{
				whichTank = tank04;
			}
			if (rnd >= 16 && rnd <= 20)
			{
				whichTank = tank05;
			}
			if (rnd == 21)
			{
				whichTank = tank06;
			}
			if (rnd == 22)
			{
				whichTank = tank07;
			}  
		}
		
		if (level == 4 && part == 2)
		{
			int rnd;
			rnd = Random.Range (1,22);
			if (rnd == 1)
			{
				whichTank = tank01;
			}
			if (rnd >= 2 && rnd <= 3)
			{
				whichTank = tank02;
			}
			if (rnd >= 4 && rnd <= 6)
			{
				whichTank = tank03;
			}
			if (rnd >= 7 && rnd <= 13)
			{
				whichTank = tank04;
			}
			if (rnd >= 14 && rnd <= 20)
			{
				whichTank = tank05;
			}
			if (rnd == 21)
			{
				whichTank = tank06;
			} 
		}
		
		if (level == 5 && part == 1)
		{
			int rnd;
			rnd = Random.Range (1,22);
			if (rnd == 1)
			{
				whichTank = tank01;
			}
			if (rnd >= 2 && rnd <= 3)
			{
				whichTank = tank02;
			}
			if (rnd >= 4 && rnd <= 5)
			{
				whichTank = tank03;
			}
			if (rnd >= 6 && rnd <= 9)
			{
				whichTank = tank04;
			}
			if (rnd >= 10 && rnd <= 19)
			{
				whichTank = tank05;
			}
			if (rnd >= 20 && rnd <= 21)
			{
				whichTank = tank06;
			}
			if (rnd == 22)
			{
				whichTank = tank07;
			}  
		}
		
		if (level == 5 && part == 2)
		{
			int rnd;
			rnd = Random.Range (1,22);
			if (rnd == 1)
			{
				whichTank = tank01;
			}
			if (rnd == 2)
			{
				whichTank = tank02;
			}
			if (rnd == 3)
			{
				whichTank = tank03;
			}
			if (rnd >= 4 && rnd <= 7)
			{
				whichTank = tank04;
			}
			if (rnd >= 8 && rnd <= 19)
			{
				whichTank = tank05;
			}
			if (rnd >= 20 && rnd <= 21)
			{
				whichTank = tank06;
			} 
		}
		
		if (level == 6 && part == 1)
		{
			int rnd;
			rnd = Random.Range (1,22);
			if (rnd == 1)
			{
				whichTank = tank01;
			}
			if (rnd == 2)
			{
				whichTank = tank02;
			}
			if (rnd == 3)
			{
				whichTank = tank03;
			}
			if (rnd >= 4 && rnd <= 7)
			{
				whichTank = tank04;
			}
			if (rnd >= 8 && rnd <= 14)
			{
				whichTank = tank05;
			}
			if (rnd >= 15 && rnd <= 21)
			{
				whichTank = tank06;
			}
			if (rnd == 22)
			{
				whichTank = tank07;
			}
		}
		
		// In the top stage, tank06 gets 10/21 and tank01 and tank02 never appear.
		if (level == 6 && part == 2)
		{
			int rnd;
			rnd = Random.Range (1,22);
			if (rnd == 1)
			{
				whichTank = tank03;
			}
			if (rnd >= 2 && rnd <= 4)
			{
				whichTank = tank04;
			}
			if (rnd >= 5 && rnd <= 11)
			{
				whichTank = tank05;
			}
			if (rnd >= 12 && rnd <= 21)
			{
				whichTank = tank06;
			}
		}
	}
}
