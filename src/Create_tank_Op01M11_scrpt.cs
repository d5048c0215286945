using UnityEngine;

/// <summary>
/// Spawns tanks above the screen on a shrinking interval and steps through level/part stages as it
/// goes.
/// </summary>
public class Create_tank_Op01M11_scrpt : MonoBehaviour {

	GameController gameController;

	public GameObject tank01;
	public GameObject tank02;
	public GameObject tank03;
	public GameObject tank04;
	public GameObject tank05;
	public GameObject tank06;
	public GameObject tank07;
	GameObject whichTank;

	/// <summary>
	/// Seconds between timed spawns. It starts at 20 and drops by 0.5 on every spawn, until a stage
	/// change resets it.
	/// </summary>
	public float tankRate=20f;
	public float nextTank;

	public int maximumTanks=4;

	public int tankCounter=0;

	Vector2 tankStartPosition;

	float randomXAxis;
	float lastAddedTankX;
	/// <summary>
	/// Runs from 1 to 6 and is capped at 6.
	/// </summary>
	int level=1;
	int part=1;

	bool canICreateTank=true;



	// Use this for initialization
	void Start () {
		// If no object is tagged GameController, gameController stays null and Update will throw.
		GameObject gameControllerObj = GameObject.FindWithTag ("GameController");
		if (gameControllerObj != null)
		{
			gameController = gameControllerObj.GetComponent <GameController>();
		}
		if (gameControllerObj == null)
		{
			Debug.Log ("Nemuzu najit objekt Game Controller!");
		}
	}

	// Update is called once per frame
	void Update () {
		//pokud odpocitavani neni aktivni, tak se muzes vesele spawnovat
		if (gameController.stopTanks == false)
		{
			CreateTank();
		}
	}

	void CreateTank()
	{
		//create random position for tanks up from the top of the screen
		//POKUD JE SPUSTEN CASOVY INTERVAL A ALESPON DVA TANKY
		//POKUD JE SPUSTEN CASOVY INTERVAL A NEJSOU DVA TANKY
		var tanks = GameObject.FindGameObjectsWithTag ("Tank");
		// A spawn is attempted when the interval has elapsed, or at any time while fewer than 2
		// tanks are on screen.
		if (Time.time > nextTank || tanks.Length < 2)
		{
			//pokud vlak nema hit pointy, nebude se generovat tank, muze zacit odpocitavani
			GameObject checkHealthScore = GameObject.Find("Armored Train");
			// No tanks spawn once the train has no hitpoints left.
			if (checkHealthScore.GetComponent<Train_Move_sc>().hitpoints > 0)
			{
				//muzu se generovat jen do jednoho screenu jedna posel..
				if (tanks.Length < maximumTanks)
				{
					//--get type of tank
					TankType(1,1);
					//--generuj souradnice na ose X
					randomXAxis = Random.Range(-2.3f,2.3f);
					// The tank03 type gets a wider spawn band (-4..4) than the others (-2.3..2.3).
					if (whichTank == tank03)
					{
						randomXAxis = Random.Range(-4f,4f);
					}
				}
				//zjisti zda uz na ose X tank neni, 
				//kdyz ano, necham to sandbox za mnou a nastavim promennou
				if (randomXAxis>(lastAddedTankX-1f) && randomXAxis<(lastAddedTankX+1f) )
				{
						canICreateTank=false;
				}
				else
				{
						canICreateTank=true;
				}
				//pokud uz tank na ose X neni, muzeme se zaparadit
				if (canICreateTank==true)
				{	
					nextTank = Time.time + tankRate;
						// Y 6.3 places the tank above the top of the screen.
						tankStartPosition = new Vector2 (randomXAxis,6.3f);
						Instantiate (whichTank, tankStartPosition, transform.rotation);
						tankCounter ++;
						// Part 1 lasts 31 spawns (20 falls to 4.5, below 5). Part 2 lasts 21
						// spawns (20 falls to 9.5, below 10), then the level goes up.
						tankRate=tankRate-0.5f;
						//castejsi tanky

						if (tankRate<5f && part==1)
						{
							tankRate=20f;
							part=2;
							Debug.Log("LEVEL "+level+"Part "+part);
						}

						// This check runs after the part 1 check. Because the reset to 20 happens
						// first, one spawn cannot move through both stages.
						if (tankRate<10f && part==2)
						{
							level++;
							if (level>6)
							{
								level=6;
							}
							tankRate=20f;
							part=1;
							Debug.Log("LEVEL "+level+"Part "+part);
						}

						// This is stored only after a successful spawn, so the spacing rule
						// compares against the tank placed last.
						lastAddedTankX=randomXAxis;
				}

			}
		}
	}

		/// <summary>
		/// Picks whichTank from a weighted roll. Random.Range with ints excludes its upper bound.
		/// </summary>
		void TankType(int level, int part)
		{
			if (level==1 && part==1)
			{
				// The roll is 1..9, giving tank01, tank02 and tank03 2/9 each, and tank04, tank05
				// and tank06 1/9 each.
				int tankNumber = Random.Range(1,10); //cislo horni udava k poslednimu cislu!
				if(tankNumber>0 && tankNumber<=2)
				{
					whichTank=tank01;
				}
				if(tankNumber==3 || tankNumber==4)
				{
					whichTank=tank02;
				}
				if(tankNumber==5 || tankNumber==6)
				{
					whichTank=tank03;
				}
				if(tankNumber==7)
				{
					whichTank=tank04;
				}
				if(tankNumber==8)
				{
					whichTank=tank05;
				}
				if(tankNumber==9)
				{
					whichTank=tank06;
				}
			}
		if (level==1 && part==2)
		{
			// The roll is 1..21, giving tank01 10/21, tank02 10/21 and tank03 1/21.
			int tankNumber = Random.Range(1,22); //cislo horni udava k poslednimu cislu!
			if(tankNumber>0 && tankNumber<=10)
			{
				whichTank=tank01;
			}
			if(tankNumber>10 && tankNumber<=20)
			{
				whichTank=tank02;
			}
			if(tankNumber==21)
			{
				whichTank=tank03;
			}
		}
		if (level==2 && part==1)
		{
			int tankNumber = Random.Range(1,22); //cislo horni udava k poslednimu cislu!
			if(tankNumber>=1 && tankNumber<=5)
			{
				whichTank=tank01;
			}
			if(tankNumber>=6 && tankNumber<=15)
			{
				whichTank=tank02;
			}
			if(tankNumber>=16 && tankNumber<=20)
			{
				whichTank=tank03;
			}
			if(tankNumber==21)
			{
				whichTank=tank04;
			}
			if(tankNumber==22)
			{
				whichTank=tank07;
			}
		}
		if (level==2 && part==2)
		{
			int tankNumber = Random.Range(1,22); //cislo horni udava k poslednimu cislu!
			if(tankNumber>=1 && tankNumber<=5)
			{
				whichTank=tank01;
			}
			if(tankNumber>=6 && tankNumber<=12)
			{
				whichTank=tank02;
			}
			if(tankNumber>=13 && tankNumber<=20)
			{
				whichTank=tank03;
			}
			if(tankNumber==21)
			{
				whichTank=tank04;
			}
		}
		if (level==3 && part==1)
		{
			int tankNumber = Random.Range(1,22); //cislo horni udava k poslednimu cislu!
			if(tankNumber>=1 && tankNumber<=2)
			{
				whichTank=tank01;
			}
			if(tankNumber>=3 && tankNumber<=5)
			{
				whichTank=tank02;
			}
			if(tankNumber>=6 && tankNumber<=15)
			{
				whichTank=tank03;
			}
			if(tankNumber>=16 && tankNumber<=20)
			{
				whichTank=tank04;
			}
			if(tankNumber==21)
			{
				whichTank=tank05;
			}
			if(tankNumber==22)
			{
				whichTank=tank07;
			}
		}
		if (level==3 && part==2)
		{
			int tankNumber = Random.Range(1,22); //cislo horni udava k poslednimu cislu!
			if(tankNumber==1)
			{
				whichTank=tank01;
			}
			if(tankNumber>=2 && tankNumber<=4)
			{
				whichTank=tank02;
			}
			if(tankNumber>=5 && tankNumber<=12)
			{
				whichTank=tank03;
			}
			if(tankNumber>=13 && tankNumber<=20)
			{
				whichTank=tank04;
			}
			if(tankNumber==21)
			{
				whichTank=tank05;
			}
		}
		if (level==4 && part==1)
		{
			int tankNumber = Random.Range(1,22); //cislo horni udava k poslednimu cislu!
			if(tankNumber==1)
			{
				whichTank=tank01;
			}
			if(tankNumber>=2 && tankNumber<=3)
			{
				whichTank=tank02;
			}
			if(tankNumber>=4 && tankNumber<=6)
			{
				whichTank=tank03;
			}
			if(tankNumber>=7 && tankNumber<=15)
			{
				whichTank=tank04;
			}
			if(tankNumber>=16 && tankNumber<=20)
			{
				whichTank=tank05;
			}
			if(tankNumber==21)
			{
				whichTank=tank06;
			}
			if(tankNumber==22)
			{
				whichTank=tank07;
			}
		}
		if (level==4 && part==2)
		{
			int tankNumber = Random.Range(1,22); //cislo horni udava k poslednimu cislu!
			if(tankNumber==1)
			{
				whichTank=tank01;
			}
			if(tankNumber>=2 && tankNumber<=3)
			{
				whichTank=tank02;
			}
			if(tankNumber>=4 && tankNumber<=6)
			{
				whichTank=tank03;
			}
			if(tankNumber>=7 && tankNumber<=13)
			{
				whichTank=tank04;
			}
			if(tankNumber>=14 && tankNumber<=20)
			{
				whichTank=tank05;
			}
			if(tankNumber==21)
			{
				whichTank=tank06;
			}
		}
		//------------
		if (level==4 && part==1)
		{
			int tankNumber = Random.Range(1,22); //cislo horni udava k poslednimu cislu!
			if(tankNumber==1)
			{
				whichTank=tank01;
			}
			if(tankNumber>=2 && tankNumber<=3)
			{
				whichTank=tank02;
			}
			if(tankNumber>=4 && tankNumber<=5)
			{
				whichTank=tank03;
			}
			if(tankNumber>=6 && tankNumber<=9)
			{
				whichTank=tank04;
			}
			if(tankNumber>=10 && tankNumber<=19)
			{
				whichTank=tank05;
			}
			if(tankNumber>=20 && tankNumber<=21)
			{
				whichTank=tank06;
			}
			if(tankNumber==22)
			{
				whichTank=tank07;
			}
		}
		if (level==5 && part==2)
		{
			int tankNumber = Random.Range(1,22); //cislo horni udava k poslednimu cislu!
			if(tankNumber==1)
			{
				whichTank=tank01;
			}
			if(tankNumber==2)
			{
				whichTank=tank02;
			}
			if(tankNumber==3)
			{
				whichTank=tank03;
			}
			if(tankNumber>=4 && tankNumber<=7)
			{
				whichTank=tank04;
			}
			if(tankNumber>=8 && tankNumber<=19)
			{
				whichTank=tank05;
			}
			if(tankNumber>=20 && tankNumber<=21)
			{
				whichTank=tank06;
			}
		}
		//------------
		if (level==6 && part==1)
		{
			int tankNumber = Random.Range(1,22); //cislo horni udava k poslednimu cislu!
			if(tankNumber==1)
			{
				whichTank=tank01;
			}
			if(tankNumber==2)
			{
				whichTank=tank02;
			}
			if(tankNumber==3)
			{
				whichTank=tank03;
			}
			if(tankNumber>=4 && tankNumber<=7)
			{
				whichTank=tank04;
			}
			if(tankNumber>=8 && tankNumber<=14)
			{
				whichTank=tank05;
			}
			if(tankNumber>=15 && tankNumber<=21)
			{
				whichTank=tank06;
			}
			if(tankNumber==22)
			{
				whichTank=tank07;
			}
		}
		if (level==6 && part==2)
		{
			int tankNumber = Random.Range(1,22); //cislo horni udava k poslednimu cislu!
			if(tankNumber==1)
			{
				whichTank=tank03;
			}
			if(tankNumber>=2 && tankNumber<=4)
			{
				whichTank=tank04;
			}
			if(tankNumber>=5 && tankNumber<=11)
			{
				whichTank=tank05;
			}
			if(tankNumber>=12 && tankNumber<=21)
			{
				whichTank=tank06;
			}
		}
	}
}
