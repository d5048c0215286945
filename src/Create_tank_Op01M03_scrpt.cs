using UnityEngine;

public class Create_tank_Op01M03_scrpt : MonoBehaviour {
	private GameController gameController;
	public GameObject tank01, tank02, tank03, tank04, tank05, tank06, tank07;
	private GameObject whichTank;

	public float nextTank; //cas kdy se vytvori novy tank
	public float tankRate = 20f; //jak casto budou tanky vytvareny
	public int tankCounter;
	public int maximumTanks = 4; //poud se v scene nachazi tohle mnozstvi tanku, tak zadny dalsi nebude pridany
	private int level = 1;
	private int part = 1;

	private Vector2 tankStartPosition;
	private float randomXAxis;
	private float lastAddedTankX; //variable remembers the position of the previous set tank
	private bool canICreateTank = true; //pokud se tank teleportuje na spatna souradnice, nastavi se az znovu ve spravnou chvili

	void Start(){
		GameObject gameMgr = GameObject.FindWithTag("GameController");
		if (gameMgr != null){
			gameController = gameMgr.GetComponent<GameController>();
		}
		if(gameMgr == null){ Debug.Log("Nemuzu najit objekt Game Controller!"); }
	}

	//create tank
	void Update() {
		if (!gameController.stopTanks) {
			CreateTank ();}	
	}
	
	private void CreateTank() {
		GameObject[] clones;
		clones = GameObject.FindGameObjectsWithTag ("Tank");

		// With fewer than 2 tanks the timer is skipped, so the scene is topped up to two tanks
		// without waiting.
		if (Time.time > nextTank || clones.Length < 2) { //kontrola zda clones podminka neporusuje, jinak probehne nextTank protoze "else uz neni treba"

			if (GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints > 0) { //Nevytvarej tank pokud je vlak znicen
				// At the cap no new x is rolled; randomXAxis still lies within 1 of
				// lastAddedTankX, so the check below blocks spawning.
				if (clones.Length < maximumTanks) {//max 4 policka na vygenerovani tanku
					//generovani levelu a typu tanku
					TankType(1,1);
					randomXAxis = Random.Range (-2.3f, 2.3f); //4 pozice pro tanky
					// tank03 replaces the roll with the wider -4 to 4 span.
					if(whichTank == tank03){ //specialni vlastnost air-ride tanku - nemuze generovat na vsechna policka
						randomXAxis = Random.Range(-4f,4f);
					}
				}
				// A roll within 1 unit of the last spawn x is dropped; nextTank is not advanced,
				// so a fresh roll is tried next frame.
				if(randomXAxis > lastAddedTankX - 1 && randomXAxis < lastAddedTankX + 1){ //generator vypnuty
					canICreateTank = false; //pokud se tank nove zavola na tou samou X pozici zadny se nevytvori
				}else{
					canICreateTank = true; //po pusteni se vrati hodnota true ktera znova spusti generator
				}
				if (canICreateTank) {
					// The interval uses the rate before it drops by 0.5 for this spawn.
					nextTank = Time.time + tankRate; //inicializace noveho casu pro dalsi tank
					tankStartPosition = new Vector2 (randomXAxis, 6.3f); //generovani pozice na ose X!!!
					Instantiate (whichTank, tankStartPosition, transform.rotation); //samotne vytvareni noveho tanku
					tankCounter++; //count tanky 
					tankRate = tankRate - .5f; //castejsi vytvareni noveho tanku
					// Starting at 20, the rate first falls below 5 after 31 spawns (4.5), which
					// resets it to 20 and starts part 2.
					if (tankRate < 5 && part == 1){ //test pokud je robot docela zruseny a zacne part 2
						tankRate = 20f; //obnoveni povodnich hodnot
						part = 2;
						Debug.Log ("LEVEL " + level + "Part " + part); //funkcni 
					}
					// In part 2 the rate falls below 10 after 21 spawns (9.5); the level then
					// rises, capped at 6, and part 1 restarts at 20. The part 1 reset sets 20
					// first, so both branches never fire on one spawn.
					if (tankRate < 10 && part == 2){ //podminka k preskoceni na dalsi level...
						level = level + 1;
						if(level > 6){
							level = 6;
						}
						tankRate = 20f; //obnoveni povodnich hodnot
						part = 1; //1 part vzdy provedemu
						Debug.Log ("LEVEL " + level + "Part " + part); 
					}
					lastAddedTankX = randomXAxis;
				}
			}
		} 
	}
	
	/// <summary>
	/// The parameters hide the level and part fields, so only the passed values pick the table. A
	/// roll that matches no branch leaves whichTank as it was.
	/// </summary>
	private void TankType(int level, int part) {
		//1. level 1. cast...0-40%t01,40-80%t02,80-100%t03,99,99%t07
		if (level == 1 && part == 1) {
			// Range(1, 7) draws 1 to 6: tank01 3/6, tank02 2/6, tank03 1/6.
			int rnd = Random.Range (1, 7);
			if(rnd <= 3 && rnd > 0){//ravj, otevrene kolo, vstupni level
				whichTank = tank01;
			}
			if(rnd <= 5 && rnd > 3){//reverve armored, uzke kolo
				whichTank = tank02;
			}
			if(rnd == 6){//vyhodne pancire na strane
				whichTank = tank03;
			}
			if(rnd == 22){//test only
				whichTank = tank07;
			}
		}
		//1. level 2. cast...0-50%t01,50-90%t02,90-99%t03,99,99%t07
		if (level == 1 && part == 2) {
			// Range(1, 22) draws 1 to 21, so the tables below weigh types in 21sts; here 10, 10
			// and 1.
			int rnd = Random.Range (1, 22);
			if(rnd <= 10 && rnd > 0){//ravj, otevrene kolo, vstupni level
				whichTank = tank01;
			}
			if(rnd <= 20 && rnd > 10){//reverve armored, uzke kolo
				whichTank = tank02;
			}
			if(rnd == 21){//vyhodne pancire na strane
				whichTank = tank03;
			}

		}
		
		//2. level 1. cast...0-25%t01, 25-70%t02,70-95%t03,95-99,9%t04,99,99%t07
		if (level == 2 && part == 1) {
			// Weights 5, 10, 5 and 1 in 21 for tank01 to tank04.
			int rnd = Random.Range (1, 22);
			if(rnd >= 1 && rnd <= 5){//ravj, otevrene kolo, vstupni level
				whichTank = tank01;
			}
			if(rnd >= 6 && rnd <= 15){//reverve armored, uzke kolo
				whichTank = tank02;
			}
			if(rnd >= 16 && rnd <= 20){//vyhodne pancire na strane
				whichTank = tank03;
			}
			if(rnd == 21){
				whichTank = tank04;
			}
			if(rnd == 22){//only for test
				whichTank = tank07;
			}
		}
		//2. level 2. cast...0-25%t01, 25-70%t02,70-95%t03,99,99%t04
		if (level == 2 && part == 2) {
			// Weights 5, 7, 8 and 1 in 21 for tank01 to tank04.
			int rnd = Random.Range (1, 22);
			if(rnd >= 1 && rnd <= 5){//ravj, otevrene kolo, vstupni level
				whichTank = tank01;
			}
			if(rnd >= 6 && rnd <= 12){//reverve armored, uzke kolo
				whichTank = tank02;
			}
			if(rnd >= 13 && rnd <= 20){//vyhodne pancire na strane
				whichTank = tank03;
			}
			if(rnd == 21){
				whichTank = tank04;
			}
		}
		//3. level 1. cast...0-10%t01,10-25%t02,25-70%t03,70-95%t04,95-99%t05,99-99.99%t07
		if (level == 3 && part == 1) {
			// Weights 2, 3, 10, 5 and 1 in 21 for tank01 to tank05.
			int rnd = Random.Range (1, 22);
			if(rnd >= 1 && rnd <= 2){//ravj, otevrene kolo, vstupni level
				whichTank = tank01;
			}
			if(rnd >= 3 && rnd <= 5){//reverve armored, uzke kolo
				whichTank = tank02;
			}
			if(rnd >= 6 && rnd <= 15){//vyhodne pancire na strane
				whichTank = tank03;
			}
			if(rnd >= 16 && rnd <= 20){
				whichTank = tank04;
			}
			if(rnd == 21){
				whichTank = tank05;
			}
			if(rnd == 22){
				whichTank = tank07;
			}
		}
		//3. level 2. cast...0-5%t01,5-25%t02,25-60%t03,60-95%t04,95-99%t05
		if (level == 3 && part == 2) {
			// Weights 1, 3, 8, 8 and 1 in 21 for tank01 to tank05.
			int rnd = Random.Range (1, 22);
			if(rnd == 1){//ravj, otevrene kolo, vstupni level
				whichTank = tank01;
			}
			if(rnd >= 2 && rnd <= 4){//reverve armored, uzke kolo
				whichTank = tank02;
			}
			if(rnd >= 5 && rnd <= 12){//vyhodne pancire na strane
				whichTank = tank03;
			}
			if(rnd >= 13 && rnd <= 20){
				whichTank = tank04;
			}
			if(rnd == 21){
				whichTank = tank05;
			}
		}
		//4. level 1. cast...0-5%t01,5-15%t02,15-30%t03,30-60%t04,60-95%t05,95-99%t06,99-99,99%t07
		if (level == 4 && part == 1) {
			int rnd = Random.Range (1, 22);
			if(rnd == 1){//ravj, otevrene kolo, vstupni level
				whichTank = tank01;
			}
			if(rnd >= 2 && rnd <= 3){//reverve armored, uzke kolo
				whichTank = tank02;
			}
			if(rnd >= 4 && rnd <= 6){//vyhodne pancire na strane
				whichTank = tank03;
			}
			if(rnd >= 7 && rnd <= 15){
				whichTank = tank04;
			}
			if(rnd >= 16 && rnd <= 20){
				whichTank = tank05;
			}
			if(rnd == 21){
				whichTank = tank06;
			}
			if(rnd == 22){
				whichTank = tank07;
			}
		}
		//4. level 2. cast...0-5%t01,5-15%t02,15-30%t03,30-65%t04,65-95%t05,95-99%t06
		if (level == 4 && part == 2) {
			// Weights 1, 2, 3, 7, 7 and 1 in 21 for tank01 to tank06.
			int rnd = Random.Range (1, 22);
			if(rnd == 1){//ravj, otevrene kolo, vstupni level
				whichTank = tank01;
			}
			if(rnd >= 2 && rnd <= 3){//reverve armored, uzke kolo
				whichTank = tank02;
			}
			if(rnd >= 4 && rnd <= 6){//vyhodne pancire na strane
				whichTank = tank03;
			}
			if(rnd >= 7 && rnd <= 13){
				whichTank = tank04;
			}
			if(rnd >= 14 && rnd <= 20){
				whichTank = tank05;
			}
			if(rnd == 21){
				whichTank = tank06;
			}
		}
		//5. level 1. cast...0-5%t01,5-15%t02,15-30%t03,30-60%t04,60-90%t05,95-99%t06,99%t07
		if (level == 5 && part == 1) {
			int rnd = Random.Range (1, 22);
			if(rnd == 1){//ravj, otevrene kolo, vstupni level
				whichTank = tank01;
			}
			if(rnd >= 2 && rnd <= 3){//reverve armored, uzke kolo
				whichTank = tank02;
			}
			if(rnd >= 4 && rnd <= 5){//vyhodne pancire na strane
				whichTank = tank03;
			}
			if(rnd >= 6 && rnd <= 9){
				whichTank = tank04;
			}
			if(rnd >= 10 && rnd <= 19){
				whichTank = tank05;
			}
			if(rnd >= 20 && rnd <= 21){
				whichTank = tank06;
			}
			if(rnd == 22){
				whichTank = tank07;
			}
		}
		//5. level 2. cast...0-5%t01,5-10%t02,10-20%t03,20-35%t04,35-90%t05,90-99%t06
		if (level == 5 && part == 2) {
			// Weights 1, 1, 1, 4, 12 and 2 in 21 for tank01 to tank06.
			int rnd = Random.Range (1, 22);
			if(rnd == 1){//ravj, otevrene kolo, vstupni level
				whichTank = tank01;
			}
			if(rnd == 2){//reverve armored, uzke kolo
				whichTank = tank02;
			}
			if(rnd == 3){//vyhodne pancire na strane
				whichTank = tank03;
			}
			if(rnd >= 4 && rnd <= 7){
				whichTank = tank04;
			}
			if(rnd >= 8 && rnd <= 19){
				whichTank = tank05;
			}
			if(rnd >= 20 && rnd <= 21){
				whichTank = tank06;
			}
		}
		//6+ level 1. cast...0-5%t01,5-10%t02,10-15%t03,15-30%t04,30-60%t05,60-95%t06,95-99%t07
		if (level == 6 && part == 1) {
			// Weights 1, 1, 1, 4, 7 and 7 in 21 for tank01 to tank06.
			int rnd = Random.Range (1, 22);
			if(rnd == 1){//ravj, otevrene kolo, vstupni level
				whichTank = tank01;
			}
			if(rnd == 2){//reverve armored, uzke kolo
				whichTank = tank02;
			}
			if(rnd == 3){//vyhodne pancire na strane
				whichTank = tank03;
			}
			if(rnd >= 4 && rnd <= 7){
				whichTank = tank04;
			}
			if(rnd >= 8 && rnd <= 14){
				whichTank = tank05;
			}
			if(rnd >= 15 && rnd <= 21){
				whichTank = tank06;
			}
			if(rnd == 22){//ONLY FOR TEST .. else %t07 21 position
				whichTank = tank07;
			}
		}
		//6+ level 2. cast...0-5%t03,5-10%t04,10-25%t05,25-50%t06
		if (level == 6 && part == 2) {
			// No tank01 or tank02 here; tank03 to tank06 weigh 1, 3, 7 and 10 in 21.
			int rnd = Random.Range (1, 22);
			
			if(rnd == 1){//vyhodne pancire na strane
				whichTank = tank03;
			}
			if(rnd >= 2 && rnd <= 4){
				whichTank = tank04;
			}
			if(rnd >= 5 && rnd <= 11){
				whichTank = tank05;
			}
			if(rnd >= 12 && rnd <= 21){
				whichTank = tank06;
			}
		}
	}
}
