using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Spawns enemy tanks on a timer, picks their type from the current wave and part, chooses top or
/// flank entry, and drives the wave indicator and the wave banner text.
/// </summary>
public class Create_tank_sc : MonoBehaviour {

    public GameObject leftArrow, rightArrow;  //ukazatel boocního směru útoku (v Orientations_Front)
    SpriteRenderer leftArrowColor, rightArrowColor;  //barva barona ukazatelů
    SpriteRenderer leftArrowColorBck, rightArrowColorBck;  //barva pozadí ukazatelů
    public bool leftFlank, rightFlank;
    string language;

//script na game controller - pro přidávání a ubírání bodů za střílení a nechávání tanku být :)
    GameController gameController;
    Envirobonus_Indicator_script envirobonusIndicator;
    public RankClass rankClass;

    private int level = 1;

    private int part = 1;

    public int maximumTanks = 5;
    private float tankRateP1max = 15.0f;
    private float tankRateP1min = 8.0f;
    private float tankRateP2max = 10.0f;
    private float tankRateP2min = 5.0f;
    private float tankRate;
    private float timeForSuicide = 300.0f;
    private float waveTextTime = 3.0f;
    private bool newWave = true;
    float fillAmountWaves, currentWaveProgress;
    public Text waveTopText;
    public Image contentWaves;
    public GameObject soundsFXObject;
    public AudioSource[] sounds;
    bool endOfWave = false;
    bool canICreateTank = true;
    public GameObject tank01;
    public GameObject tank02;
    public GameObject tank03;
    public GameObject tank04;
    public GameObject tank05;
    public GameObject tank06;
    public GameObject tank07;
    public GameObject nrOfWaveText;

    GameObject whichTank;
    public int parts;
    public float nextTank;

    public int tankCounter = 0;
    Vector2 tankStartPosition;
    float randomXAxis = 0;
    float lastAddedTankX = 0;

    // Use this for initialization
    void Start() {

        //language setting
        language = PlayerPrefs.GetString("language");

        //inicializovat ukazatele
        leftArrowColor = leftArrow.GetComponent<SpriteRenderer>();
        rightArrowColor = rightArrow.GetComponent<SpriteRenderer>();
        // These hold the same renderer references as the arrow colours, so changing one also
        // changes the other.
        leftArrowColorBck = leftArrowColor;
        rightArrowColorBck = rightArrowColor;

        //podle hodnosti nastavit max. tanky z boku  
        if (rankClass.GetRankPosition() == 0) {
            maximumTanks = 2;
        } else if (rankClass.GetRankPosition() == 1) {
            maximumTanks = 3;
        }

        //najít GameController
        GameObject gameControllerObject = GameObject.FindWithTag("GameController");
		
        //inicializovat GameController
        if (gameControllerObject != null)
        {
            gameController = gameControllerObject.GetComponent<GameController>();
        }

        //kontrola gameControlleru
        if (gameControllerObject == null)
        {
            Debug.Log("Nemuzu najit objekt Game Controller!");
        }
 
        //najít ENVIROBONUS INDICATOR  

        GameObject testObject = GameObject.Find("EnvirobonusIndicator");

        if (testObject == null) 
        {
            print ("Nemuzu najit ENVIROBONUS Indicator!"); 
        }   
        
        else if (testObject != null)  
        {   
            envirobonusIndicator = testObject.GetComponent<Envirobonus_Indicator_script>();
        } 

        sounds = soundsFXObject.GetComponents<AudioSource>();

        // Converted from a duration into an absolute time: the first forced tank07 may come only
        // 300 s after start.
        timeForSuicide = Time.time + timeForSuicide; //moc dlouho nestřílíte na rychlé tanky --> objeví se na boku. 

        //nastavit tempo generování tanků
        tankRate = tankRateP1max;

        //nastavit šířku indikátoru a progresu postupu
        fillAmountWaves = (tankRateP1max - tankRateP1min);
        currentWaveProgress = fillAmountWaves;

        //inicializace výplně ukazatele
        contentWaves.fillAmount = (currentWaveProgress / fillAmountWaves);
    }
	
	// Update is called once per frame
	void Update () {

        //počet tanků na bitevním poli:
        GameObject[] tageTank = GameObject.FindGameObjectsWithTag("Tank");

        //aktualizace ukazatele levelu (trochu předimenzovaná funkce, stejně by se mohlo dělat v tableUpdate)
        if (newWave == true) {

            // Counts every wave start, parts included; StartPosition adds it to the flank roll, so
            // late waves come from the sides more often.
            parts++;

            //aktualizovat ukazatel levelu
            gameController.Counter("wave", 1);

            //aktualizovat ukazatel postronu na začátku
            contentWaves.fillAmount = (currentWaveProgress / fillAmountWaves);

            //vytvořit čas zobrazení textu
            waveTextTime = waveTextTime + Time.time;

            //posunout nrOfWaveText na 0 na X osa
            Vector3 currentPosition = nrOfWaveText.transform.position;
            // The banner is placed at x = 0 to show it and moved to x = 7 to hide it, off screen.
            currentPosition.x = 0f;

            //zobrazit uprostřed a updatovat levle/part
            if (language == "czech") {

                GameObject.Find("WaveText").GetComponent<Text>().text = "Vlna " + level + " Část " + part;
                waveTopText.text = "VLNA " + level + " ČÁST " + part;

            } else {

                GameObject.Find("WaveText").GetComponent<Text>().text = "Wave " + level + " Part " + part;
                waveTopText.text = "WAVE " + level + " PART " + part;
            }

            nrOfWaveText.transform.position = currentPosition;

            newWave = false;

        }

        // Runs once the deadline passes; after the reset to 3 it stays true, so the banner keeps
        // being set to x = 7 every frame, which has no visible effect.
        if (newWave == false && Time.time > waveTextTime) {

            //posunout nrOfWaveText mimo obraz podle X osy
            Vector3 currentPosition = nrOfWaveText.transform.position;
            currentPosition.x = 7f;
            nrOfWaveText.transform.position = currentPosition;

            waveTextTime = 3;

        }

        //vytváření tanků
        if (endOfWave == false) { 

            // Spawning goes on while the wave runs; once a part ends, new tanks wait until at most
            // one tank is left.
            CreateTank();

        } else if (endOfWave == true && tageTank.Length <= 1) {

            //přidej bonus za ENVIROBONUSY
            StartCoroutine(envirobonusIndicator.AddBonus(level, part));

            // Expects at least four AudioSources on soundsFXObject; index 3 is the wave-end sound.
            sounds [3].Play();

            contentWaves.fillAmount = (currentWaveProgress / fillAmountWaves);

            //čtyři tanky nahoře na začátku další vlny:
            tankStartPosition = new Vector2(1.9f, 6.78f);
            TankType(level, part);   //V zavislosti na levelu a casti se zvoli typ tanku
            // TankType runs before each spawn because whichTank is shared state, so each of the
            // four gets its own roll.
            Instantiate(whichTank, tankStartPosition, transform.rotation);

            tankStartPosition = new Vector2(0.64f, 7.78f);
            TankType(level, part);
            Instantiate(whichTank, tankStartPosition, transform.rotation);

            tankStartPosition = new Vector2(-0.64f, 6.78f);
            TankType(level, part);
            Instantiate(whichTank, tankStartPosition, transform.rotation);

            tankStartPosition = new Vector2(-1.9f, 7.78f);
            TankType(level, part);
            Instantiate(whichTank, tankStartPosition, transform.rotation);

            newWave = true;
            endOfWave = false;

        }
     }

    /// <summary>
    /// Spawns one tank when the timer has expired or fewer than two tanks remain, so the field is
    /// never left almost empty.
    /// </summary>
    void CreateTank() {

        //počet tanků na bitevním poli:
        GameObject[] tageTank = GameObject.FindGameObjectsWithTag("Tank");

        //vytvoření tanku podle časovače
        if (Time.time > nextTank || tageTank.Length < 2) {

            //jestliže není odpaleny dodgy train
            GameObject aTrain = GameObject.Find("Armored Train");
            Train_Move_sc trainHitpoints = aTrain.GetComponent<Train_Move_sc>();

            // With a destroyed train no further tanks are made.
            if (trainHitpoints.hitpoints > 0) {

                //nastav maximální počet tanků na obrazovce
                if (tageTank.Length < maximumTanks) {


                    TankType(level, part);  //V zavislosti na levelu a casti se zvoli typ tanku

                    randomXAxis = Random.Range(-2.3f, 2.3f);  //random pozice nového tanku

                    // After the timer runs out, a higher rank (position above 1) with fewer than
                    // three tanks on the field forces a tank07 and sets the next chance 100 s
                    // later.
                    if (Time.time > timeForSuicide && tageTank.Length < 3 && rankClass.GetRankPosition() > 1) {  //now awarte
                        whichTank = tank07;
                        timeForSuicide = Time.time + 100.0f;  //další suicida bude až za 100s
                    }

                    if (whichTank == tank03) {
                        randomXAxis = Random.Range(-4f, 4f);  //dodgy tanky mají širší záběr!
                    }

                }




                //nastavení random hodiny a kontrola pozice tanku





                if (randomXAxis > (lastAddedTankX - 1) && randomXAxis < (lastAddedTankX + 1)) {

                    canICreateTank = false;

                } else {

                    canICreateTank = true;

                }

                if (canICreateTank == true) {

                    // tankRate is read here before it shrinks, so the first part-1 gap is 15 s,
                    // then 14.5, 14.
                    nextTank = Time.time + tankRate;
                    tankStartPosition = new Vector2(randomXAxis, 6.3f);  //6.69, pocatek scrollView -1.92; Limit Right +2.3
                    // StartPosition may swap the top position for a flank one, so the
                    // tankStartPosition set just above can be overwritten.
                    Instantiate(whichTank, StartPosition(whichTank), transform.rotation);

                    tankCounter++;

                    // Part 1 goes from 15 down to below 8, which is 15 spawns; part 2 goes from 10
                    // down to below 5, 11 spawns.
                    tankRate = tankRate - 0.5f;

                    contentWaves.fillAmount = (currentWaveProgress / fillAmountWaves);
                    currentWaveProgress = currentWaveProgress - 0.5f;

                    //po dosažení minimálního tempa přejít na další část vlny
                    if (tankRate < tankRateP1min && part == 1) {
                        tankRate = tankRateP2max;

                        //nastavit šířku indikátoru a progresu postupu
                        fillAmountWaves = (tankRateP2max - tankRateP2min);
                        currentWaveProgress = fillAmountWaves;   

                        part = 2;
                        endOfWave = true;
                    }

                    // Checked after the part-1 block, but tankRate is 10 there by now, so both
                    // parts never end in the same call.
                    if (tankRate < tankRateP2min && part == 2) {
                        level = level + 1;
                        tankRate = tankRateP1max;

                        //nastavit šířku indikátoru a progresu postupu
                        fillAmountWaves = (tankRateP1max - tankRateP1min);
                        currentWaveProgress = fillAmountWaves;

                        part = 1;
                        endOfWave = true;
                    }

                    lastAddedTankX = randomXAxis;

                }
            }
        }
    }

    /// <summary>
    /// Sets whichTank by a weighted roll for the level and part. Random.Range with ints excludes
    /// the upper bound, so Range(1, 25) gives 1..24. Levels 6 and up reuse the level-6 tables.
    /// </summary>
    void TankType(int level, int part) {

        if (level == 1 && part == 1) {
            int howManyTanks = Random.Range(1, 25);

            if (howManyTanks > 0 && howManyTanks <= 15) { // 15ks tygrů oranžových
                whichTank = tank01;
            }
            if (howManyTanks > 15 && howManyTanks <= 20) { //  5ks tygrů zelených S
                whichTank = tank02;
            }
            if (howManyTanks == 21)                    { //  1ks tigr-suicida
                whichTank = tank03;
            }
            // TestHeavy lets only one Heavy-tagged tank live at a time; when one is present these
            // slots fall back to lighter types.
            if (howManyTanks == 22 && !TestHeavy())    {//  1ks těžkej tygr
                               whichTank = tank04;
            }
            if (howManyTanks == 23 && !TestHeavy())    {//  1ks Jacob
                               whichTank = tank05;
            }
            if (howManyTanks == 24 && !TestHeavy())    {//  tiger-suicida
                whichTank = tank06;
            }


            //místo 2., 3. a 4. generuj lehký tanky
            if (howManyTanks == 22 && TestHeavy()) {
                whichTank = tank01;
            }
            if (howManyTanks == 23 && TestHeavy()) {
                whichTank = tank02;
            }
            if (howManyTanks == 24 && TestHeavy()) {
                whichTank = tank03;
            }
        }

        if (level == 1 && part == 2) {
            int howManyTanks = Random.Range(1, 26);

            if (howManyTanks > 0 && howManyTanks <= 10) { // 10ks tygrů oranžových
                whichTank = tank01;
            }
            if (howManyTanks > 10 && howManyTanks <= 20) { //  10ks tygrů zelených S
                whichTank = tank02;
            }
            if (howManyTanks == 21)                    { //  1ks tigr-suicida
                whichTank = tank03;
            }
            if (howManyTanks == 22)                    { // 1ks suicida
                whichTank = tank07;                           
            }
            // Unlike the other parts, tank04 at roll 23 ignores the TestHeavy limit here.
            if (howManyTanks == 23)                    { //  1ks těžkej tygr
                whichTank = tank04;
            }
            if (howManyTanks == 24 && !TestHeavy())    { //  1ks Jacob
                whichTank = tank05;
            }
            if (howManyTanks == 25 && !TestHeavy())    { // 1ks tiger-suicide
                whichTank = tank06;
            }

            //místo 4. a 5. generuj lehký tanky
            if (howManyTanks == 24 && TestHeavy()) {
                whichTank = tank02;
            }
            if (howManyTanks == 25 && TestHeavy()) {
                whichTank = tank03;
            }
        }

        if (level == 2 && part == 1) {
            int howManyTanks = Random.Range(1, 25);

            if (howManyTanks >= 1 && howManyTanks <= 5)  { //  5ks tygrů oranžových
                whichTank = tank01;
            }
            if (howManyTanks >= 6 && howManyTanks <= 15) { // 10ks tygrů zelených S
                whichTank = tank02;
            }
            if (howManyTanks >= 16 && howManyTanks <= 20){ //  5ks tigr-suicida
                whichTank = tank03;
            }
            if (howManyTanks == 21)                      { //  1ks  těžkej tygr
                whichTank = tank04;
            }
            if (howManyTanks == 22)                      { //  1ks  suicida
                whichTank = tank07;
            }
            if (howManyTanks == 23 && !TestHeavy())      { //  1ks Jacob
                whichTank = tank05;
            }
            if (howManyTanks == 24 && !TestHeavy())      { //  1ks tiger-suicide
                whichTank = tank06;
            }

            //místo 4. a 5. generuj lehký tanky
            if (howManyTanks == 23 && TestHeavy()) {
                whichTank = tank02;
            }
            if (howManyTanks == 24 && TestHeavy()) {
                whichTank = tank03;
            }
        }

        if (level == 2 && part == 2)
        {
            int howManyTanks = Random.Range(1, 25);

            if (howManyTanks >= 1 && howManyTanks <= 5)  { //  5ks tygrů oranžových
                whichTank = tank01;
            }
            if (howManyTanks >= 6 && howManyTanks <= 12) { //  7ks tygrů zelených S
                whichTank = tank02;
            }
            if (howManyTanks >= 13 && howManyTanks <= 20){ //  8ks tigr-suicida
                whichTank = tank03;
            }
            if (howManyTanks == 21)                      { //  1ks těžkého tygra
                whichTank = tank04;
            }
            if (howManyTanks == 22)                      { //  1ks suicida
                whichTank = tank07;
            }
            if (howManyTanks == 23 && !TestHeavy())      { //  1ks Jacob
                whichTank = tank05;
            }
            if (howManyTanks == 24 && !TestHeavy())      {  //  1ks tiger-suicide
                whichTank = tank06;
            }

            //místo 4. a 5. generuj lehký tanky
            if (howManyTanks == 23 && TestHeavy()) {
                whichTank = tank02;
            }
            if (howManyTanks == 24 && TestHeavy()) {
                whichTank = tank03;
            }
        }

        if (level == 3 && part == 1) {
            int howManyTanks = Random.Range(1, 24);

            if (howManyTanks >= 1 && howManyTanks <= 2)  { //  2ks tygrů oranžových
                whichTank = tank01;
            }
            if (howManyTanks >= 3 && howManyTanks <= 5)  { //  3ks tygrů zelených S
                whichTank = tank02;
            }
            if (howManyTanks >= 6 && howManyTanks <= 15) { // 10ks tigr-suicida
                whichTank = tank03;
            }
            if (howManyTanks >= 16 && howManyTanks <= 20){ //  5ks těžkého tygra
                whichTank = tank04;
            }
            if (howManyTanks == 21)                      { //  1ks Jacoba
                whichTank = tank05;
            }
            if (howManyTanks == 22)                      { //  1ks suicida
                whichTank = tank07;
            }
            if (howManyTanks == 23)                      { //  1ks tiger-suicida
                whichTank = tank06;
            }
        }

        if (level == 3 && part == 2)
        {
            int howManyTanks = Random.Range(1, 24);

            if (howManyTanks == 1)                       { //  1ks tygrů oranžových
                whichTank = tank01;
            }
            if (howManyTanks >= 2 && howManyTanks <= 4)  { //  3ks tygrů zelených S
                whichTank = tank02;
            }
            if (howManyTanks >= 5 && howManyTanks <= 12) { //  8ks tigr-suicida
                whichTank = tank03;
            }
            if (howManyTanks >= 13 && howManyTanks <= 20){ //  8ks těžkého tygra
                whichTank = tank04;
            }
            if (howManyTanks == 21)                      { //  1ks Jacoba
                whichTank = tank05;
            }
            if (howManyTanks == 22)                      { //  1ks suicida
                whichTank = tank07;
            }
            if (howManyTanks == 23)                      { //  1ks tiger-suicida
                whichTank = tank06;
            }
        }

        if (level == 4 && part == 1) {
            int howManyTanks = Random.Range(1, 23);

            if (howManyTanks == 1)                       { //  1ks tygrů oranžových
                whichTank = tank01;
            }
            if (howManyTanks >= 2 && howManyTanks <= 3)  { //  2ks tygrů zelených S
                whichTank = tank02;
            }
            if (howManyTanks >= 4 && howManyTanks <= 6)  { //  3ks tigr-suicida
                whichTank = tank03;
            }
            if (howManyTanks >= 7 && howManyTanks <= 15) { //  9ks těžkého tygra
                whichTank = tank04;
            }
            if (howManyTanks >= 16 && howManyTanks <= 20){ //  5ks Jacoba
                whichTank = tank05;
            }
            if (howManyTanks == 21)                      { //  1ks tiger-suicida
                whichTank = tank06;
            }
            if (howManyTanks == 22)                      { //  1ks suicida
                whichTank = tank07;
            }
        }

        if (level == 4 && part == 2) {
            int howManyTanks = Random.Range(1, 23);

            if (howManyTanks == 1)                       { //  1ks tygrů oranžových
                whichTank = tank01;
            }
            if (howManyTanks >= 2 && howManyTanks <= 3)  { //  2ks tygrů zelených S
                whichTank = tank02;
            }
            if (howManyTanks >= 4 && howManyTanks <= 6)  { //  3ks tigr-suicida
                whichTank = tank03;
            }
            if (howManyTanks >= 7 && howManyTanks <= 13) { //  7ks těžkého tygra
                whichTank = tank04;
            }
            if (howManyTanks >= 14 && howManyTanks <= 20){ //  7ks Jacoba
                whichTank = tank05;
            }
            if (howManyTanks == 21)                      { //  1ks tiger-suicide  
                whichTank = tank06;
            }
            if (howManyTanks == 22)                      { //  1ks suicida
                whichTank = tank07;
            }
        }

        if (level == 5 && part == 1) {
            int howManyTanks = Random.Range(1, 23);

            if (howManyTanks == 1)                       { //  1ks tygrů oranžových
                whichTank = tank01;
            }
            if (howManyTanks >= 2 && howManyTanks <= 3)  { //  2ks tygrů zelených S
                whichTank = tank02;
            }
            if (howManyTanks >= 4 && howManyTanks <= 5)  { //  2ks tigr-suicida
                whichTank = tank03;
            }
            if (howManyTanks >= 6 && howManyTanks <= 9)  { //  4ks těžkého tygra
                whichTank = tank04;
            }
            if (howManyTanks >= 10 && howManyTanks <= 19){ // 10ksJacoba
                whichTank = tank05;
            }
            if (howManyTanks >= 20 && howManyTanks <= 21)  { //  2ks tiger-suicida
                whichTank = tank06;
            }
            if (howManyTanks == 22)                      { //  1ks suicida
                whichTank = tank07;
            }
        }


        if (level == 5 && part == 2)
        {
            int howManyTanks = Random.Range(1, 23);

            if (howManyTanks == 1)                       { //  1ks tygrů oranžových
                whichTank = tank01;
            }
            if (howManyTanks == 2)                       { //  1ks tygrů zelených S
                whichTank = tank02;
            }
            if (howManyTanks == 3)                       { //  1ks tigr-suicida
                whichTank = tank03;
            }
            if (howManyTanks >= 4 && howManyTanks <= 7)  { //  4ks těžkého tygra
                whichTank = tank04;
            }
            if (howManyTanks >= 8 && howManyTanks <= 19) { // 12ks Jacoba
                whichTank = tank05;
            }
            if (howManyTanks >= 20 && howManyTanks <= 21){ //  2ks tiger-suicide
                whichTank = tank06;
            }
            if (howManyTanks == 22)                      { //  1ks suicida
                whichTank = tank07;
            }
        }

        if (level >= 6 && part == 1) {
            int howManyTanks = Random.Range(1, 23);

            if (howManyTanks == 1)                       { //  1ks tygrů oranžových
                whichTank = tank01;
            }
            if (howManyTanks == 2)                       { //  1ks tygrů zelených S
                whichTank = tank02;
            }
            if (howManyTanks == 3)                       { //  1ks tigr-suicida
                whichTank = tank03;
            }
            if (howManyTanks >= 4 && howManyTanks <= 7)  { //  4ks těžkého tygra
                whichTank = tank04;
            }
            if (howManyTanks >= 8 && howManyTanks <= 14) { // 7ks Jacoba
                whichTank = tank05;
            }
            if (howManyTanks >= 15 && howManyTanks <= 21){ // 7ks tiger-suicide
                whichTank = tank06;
            }
            if (howManyTanks == 22)                      { //  1ks suicida
                whichTank = tank07;
            }
        }

        if (level >= 6 && part == 2)
        {
            int howManyTanks = Random.Range(1, 23);

            if (howManyTanks == 1)                       { //  1ks tigr-suicida
                whichTank = tank03;
            }
            if (howManyTanks >= 2 && howManyTanks <= 4)  { //  3ks těžkého tygra
                whichTank = tank04;
            }
            if (howManyTanks >= 5 && howManyTanks <= 11) { //  7ks Jacoba
                whichTank = tank05;
            }
            if (howManyTanks >= 12 && howManyTanks <= 21){ // 10ksGitty
                whichTank = tank06;
            }
            if (howManyTanks == 22)                      { //  1ks suicida
                whichTank = tank07;
            }
        }
    }

    /// <summary>
    /// True when any object tagged Heavy is on the field.
    /// </summary>
    public bool TestHeavy() {

        GameObject[] tageHeavy = GameObject.FindGameObjectsWithTag("Heavy");  //testuje, jestli na poli neni jiz tezkej a pokud ano nedovoli 2ho spawnout

        if (tageHeavy.Length > 0) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns a flank position with chance min(roll, 6)/6, where roll = (rank + hitpoints +
    /// parts)/5 + 1. Example: 3 + 10 + 2 = 15 gives roll 4, so 4 chances in 6. Only rank positions
    /// above 2 and tanks other than tank07 qualify.
    /// </summary>
    Vector2 StartPosition (GameObject whichTank) {

        int rankPos = rankClass.GetRankPosition();  //číslo<-0,10> reprezentující pozice hodnosti
        int trainHitpoints = GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints;
        int roll = rankPos + trainHitpoints + parts;
        roll = (roll / 5) + 1;  //5 bodů postup pro velký flankers
        int choice = Random.Range(1, 7);

        print("Rank+HP+parts: " + rankClass.GetRankPosition() + "+" + GameObject.Find("Armored Train").GetComponent<Train_Move_sc>().hitpoints + "+" + parts);
        print("Vysledek a hod: " + roll + " a " + choice);

        if (whichTank != tank07 && choice <= roll && rankPos > 2) {  //nevytvářej big flanky pro Suicidy tanky a pro nízké ranky

            print("Start z boku.");

            int flank = Random.Range(1,3);

            if (flank == 1) {

                // Random.Range(0, -2) with ints returns 0 or -1.
                tankStartPosition = new Vector2(5, Random.Range(0, -2));

                // Each flank takes one entry while its flag is set; with the flag already set the
                // tank comes in from the top.
                if (leftFlank == false) {

                    leftFlank = true;

                    // The arrows are recoloured before Instantiate, since the tank is made only
                    // after this returns.
                    RecolorArrows(); //zbarvit ukazatele, tank ještě neni instantiován ale končím return -> puštění RecolorArrows

                    return tankStartPosition;

                } else {

                    tankStartPosition = new Vector2(randomXAxis, 6.3f);

                    return tankStartPosition;
                }
                
            } else {

                // The left side of the screen (x = -5) sets the rightFlank flag; the arrow naming
                // follows that convention.
                tankStartPosition = new Vector2(-5, Random.Range(0,-2));

                if (rightFlank == false) {
                
                    rightFlank = true;

                    RecolorArrows(); //zbarvit ukazatele, tank ještě neni instantiován ale končím return -> puštění RecolorArrows

                    return tankStartPosition;

                } else {

                    print("Start nahore.");

                    tankStartPosition = new Vector2(randomXAxis, 6.3f);

                    return tankStartPosition;
                }
            }
    
        } else {

            tankStartPosition = new Vector2(randomXAxis, 6.3f);

            return tankStartPosition;
        }
    }

    /// <summary>
    /// Red marks a flank in use, green a free one; only the front colours change.
    /// </summary>
    public void RecolorArrows() {

        if (leftFlank == true) {
            leftArrowColor.color = Color.red;
        }

        if (leftFlank == false) {
            leftArrowColor.color = Color.green;
        }

        if (rightFlank == true) {
            rightArrowColor.color = Color.red;
        }

        if (rightFlank == false) {
            rightArrowColor.color = Color.green;
        }
    }
}
