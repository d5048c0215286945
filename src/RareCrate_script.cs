/*
 * Runs a rare-crate opening screen: a crate slides into view while the stored crate count is
 * positive, and the player unlocks it through one of three routes (an immediate open when openNow
 * holds, a finished rewarded ad, or a 90-second timer). Update drives a click state machine on
 * clickCounter (3, then 2, then 1) gated by the reward flag, starting rotation coroutines, shakes
 * and the staggered reward roll. Rewards are added to PlayerPrefs totals and listed on screen. The
 * crate then flies to an end point and is reset for the next one. PlayerPrefs keys such as
 * "Rarecrates", "TotalScore" and "crateOpening" hold the state shared with the rest of the game.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class RareCrate_script : MonoBehaviour
{
    /// <summary>
    /// Recomputed every frame in Update: true when the "recruitsapper" pref is 1 or the rank text
    /// is "PRIVATE" or "CORPORAL". When true, crates open automatically and the open buttons are
    /// parked at the hideout position.
    /// </summary>
    public bool openNow;
    public string rank;
    public GameObject rankClass;
    public GameObject openingButtons;
    public GameObject sapperInfo;
    /// <summary>
    /// Toggle for ShowSapperInfo: false means the panel sits at y 15, true means it sits at y 4.
    /// </summary>
    bool sapperInfoVisible;
    /// <summary>
    /// Latch so the automatic open in Update starts only once per shown crate; the end-of-crate
    /// reset clears it.
    /// </summary>
    public bool sapperAction;
    public GameObject bonusIcoEffect;
    string language;
    public GameObject openButtAds;
    public GameObject recruitSapp;
    public GameObject openButtSapp;
    public GameObject openButtTime;
    /// <summary>
    /// Captured in Start before any button is moved to the hideout, so BlockOpenButtons(false) can
    /// put the buttons back where the scene placed them.
    /// </summary>
    public Vector3 openButtAdsPos;
    public Vector3 recruitSappPos;
    public Vector3 openButtTimePos;
    public GameObject systemTools;
    public GameObject noCrateInfobox;

    /// <summary>
    /// gameTime is the absolute Time.time at which the timed open completes; Update compares
    /// against it rather than counting timeToOpen down to zero.
    /// </summary>
    private float timeToOpen, gameTime;
    public Text openCountdown;
    /// <summary>
    /// 1 while the 90-second timed open runs, 0 otherwise; mirrored into the "crateOpening" pref
    /// when a run finishes or an ad interrupts it.
    /// </summary>
    int opening;
    public GameObject icon1;
    public Text icon1text;
    public GameObject icon2;
    public Text icon2text;
    public GameObject icon3;
    public Text icon3text;
    public GameObject icon4;
    public Text icon4text;
    public GameObject icon5;
    public Text icon5text;
    public GameObject icon6;
    public Text icon6text;
    public GameObject icon7;
    public Text icon7text;
    public GameObject icon8;
    public Text icon8text;   
    /// <summary>
    /// Carries over between calls: it is only reassigned for a crate of 2 or 3 items with an
    /// in-range order, otherwise the previous x is reused.
    /// </summary>
    float icoXPos;
    /// <summary>
    /// Units per second for MoveTowards when sliding the crate in and out, and the Slerp factor per
    /// second when rotating it back.
    /// </summary>
    float _speed = 4.0f;
    /// <summary>
    /// True once the crate has reached crateShowPos; this stops the slide-in branch and enables
    /// clicks and the automatic open.
    /// </summary>
    bool crateShow;
    /// <summary>
    /// Set by the last click; while true, Update flies the crate to crateEndPos and then resets
    /// everything for the next crate.
    /// </summary>
    bool endOfCrate;
    /// <summary>
    /// 2 or 3, set by the reward roll; ShowIconAndText uses it to choose the icon layout.
    /// </summary>
    int itemsInCrate;
    float shakeAmount;

    /// <summary>
    /// Start pose of the box, cap and lock; restored when a crate finishes so the next crate slides
    /// in from the same place.
    /// </summary>
    Vector3 crateInitialPos;
    Quaternion crateInitialRot;
    Quaternion crateCapInitialRot;
    Quaternion crateLockInitialRot;
    Vector3 crateShowPos;
    Vector3 crateEndPos;

    public GameObject soundsFXObject;
    /// <summary>
    /// All AudioSource components on the SoundsFX object; the code plays indexes 6, 8, 9, 10 and
    /// 11, so that object needs at least 12 sources.
    /// </summary>
    public AudioSource[] sounds;
    /// <summary>
    /// Click stage for the shown crate: 3 means locked, 2 means unlocked and ready to open, 1 means
    /// rewards given and the next click removes it. Unlock routes jump straight to 2.
    /// </summary>
    int clickCounter;
    Vector2 _targetMouse;

    public GameObject crateCap;
    public GameObject crateLock;
    public GameObject rareCrate;
    public GameObject rareCrateColObj;
    public Collider2D rareCrateCol;
    public Text listOfStuff;
    /// <summary>
    /// Reward lines built during a roll and copied to listOfStuff once all items are granted;
    /// cleared before each new unlock.
    /// </summary>
    string listOfCrate;
    public string zoneId;
    /// <summary>
    /// True once the crate may be opened (automatic open, finished ad, finished timer, or CanOpen);
    /// the reward roll sets it back to false when done.
    /// </summary>
    bool reward;

    // Use this for initialization
    void Start ()
    {
        // Cache the button positions before any of them can be moved to the hideout below.
        openButtAdsPos = openButtAds.transform.position;
        recruitSappPos = recruitSapp.transform.position;
        openButtTimePos = openButtTime.transform.position;
        language = PlayerPrefs.GetString("language");

        noCrateInfobox = GameObject.Find("No Crate");

        // A new crate starts at the locked click stage.
        clickCounter = 3;
        rareCrateColObj = GameObject.Find("RareCrate_Col");
        rareCrate = GameObject.Find("RareCrate_Box");
        crateCap = GameObject.Find("RareCrate_Cap");
        crateLock = GameObject.Find("RareCrate_Lock_Part1");
        // Record the resting poses of the box, cap and lock so the end-of-crate reset can restore
        // them exactly.
        crateInitialPos = rareCrate.transform.position;
        crateInitialRot = rareCrate.transform.rotation;
        crateCapInitialRot = crateCap.transform.rotation;
        crateLockInitialRot = crateLock.transform.rotation;
        crateShowPos = GameObject.Find("Crate Show Position").transform.position;
        crateEndPos = GameObject.Find("Crate End Position").transform.position;

        soundsFXObject = GameObject.Find("SoundsFX");
        // Index order follows the component order on SoundsFX, which the sound indexes used below
        // depend on.
        sounds = soundsFXObject.GetComponents<AudioSource>();
        
        listOfStuff = GameObject.Find ("Crate Stuff List").GetComponent<Text>();
        listOfCrate = string.Empty;

        UpdateRCratesText();

        rank = rankClass.GetComponent<RankClass>().RankNameText(PlayerPrefs.GetInt("TotalScore"));

        openNow = false;
        // Same rule Update re-checks each frame; here it also hides all three open buttons at once
        // so they never show for players who open without them.
        if (PlayerPrefs.GetInt("recruitsapper") == 1 || rank == "PRIVATE" || rank == "CORPORAL")
        {
            openNow = true;
            GameObject.Find("Button_Open Crate").transform.position = GameObject.Find("Position_Hideout").transform.position;
            GameObject.Find("Button_Open Crate Time").transform.position = GameObject.Find("Position_Hideout").transform.position;
            GameObject.Find("Button_Recruit Sapper").transform.position = GameObject.Find("Position_Hideout").transform.position;
        }
        // Buttons start non-interactable until a crate has finished sliding into view.
        BlockOpenButtons(true);
    }

    // Update is called once per frame
    void Update ()
    {
        UpdateRCratesText();

        // Rank and openNow are re-derived every frame so a score or pref change takes effect
        // without reloading the screen.
        rank = rankClass.GetComponent<RankClass>().RankNameText(PlayerPrefs.GetInt("TotalScore"));

        openNow = false;
        if (PlayerPrefs.GetInt("recruitsapper") == 1 || rank == "PRIVATE" || rank == "CORPORAL")
        {
            openNow = true;
        }

        // Slide-in: MoveTowards returns the target exactly once it is within one step, so the
        // equality test below is reached and crateShow is set.
        if (PlayerPrefs.GetInt("Rarecrates") > 0 && !crateShow)
        {
            noCrateInfobox.SetActive(false);
            listOfStuff.text = string.Empty;
            rareCrate.transform.position = Vector3.MoveTowards(rareCrate.transform.position, crateShowPos, _speed * Time.deltaTime);
            if (rareCrate.transform.position == crateShowPos)
            {
                crateShow = true;
                print("Muzu bednu otevrit bez tlacitek?" + openNow);
                // Only now that the crate is in place are the open buttons restored and enabled;
                // without openNow the collider is enabled so clicks register.
                BlockOpenButtons(false);
                if (openNow == false)
                {
                    rareCrateColObj.GetComponent<Collider2D>().enabled = true;
                }
            }
        }
        else if (PlayerPrefs.GetInt("Rarecrates") <= 0 && !crateShow)
        {
            if (language == "czech")
            {
                listOfStuff.text = "Zatím nemáš žádné vzácné bedny k otevření.";
            }
            else
            {
                listOfStuff.text = "Sorry, you don't have any next Rare Crates yet.";
            }
            noCrateInfobox.SetActive(true);
        }

        
        // Automatic open for openNow players: tilt the crate, unlock it, and move to click stage 2
        // so the next click opens the cap.
        if (openNow && crateShow && !sapperAction)
        {
            sapperAction = true;
            reward = true;
            StartCoroutine(RotateUnlockedCrate(60.0f, 0.5f));
            clickCounter = 2;
        }

        
        // While the timer runs, show whole seconds left; for example gameTime - Time.time = 42.7
        // is shown as "42".
        if(opening == 1 && gameTime > Time.time)
        {
            timeToOpen -= Time.deltaTime;
            GameObject.Find ("Opencountdown Text").GetComponent<Text> ().text = "" + (int)(gameTime - Time.time);
        }
        
        // Timer finished: clear the running flag and the pref, then unlock exactly as a finished
        // ad would, with clicks re-enabled and the buttons blocked.
        if (opening == 1 && Time.time > gameTime) {
            opening = 0;
            rareCrateColObj.GetComponent<Collider2D>().enabled = true;
            PlayerPrefs.SetInt("crateOpening", opening);
            reward = true;
            StartCoroutine(RotateUnlockedCrate(60.0f, 0.5f));
            clickCounter = 2;
            BlockOpenButtons(true);
            listOfCrate = string.Empty;
            if (language == "czech")
            {
                GameObject.Find ("Opencountdown Text").GetComponent<Text> ().text = "";
            }
            else
            {
                GameObject.Find ("Opencountdown Text").GetComponent<Text> ().text = "";
            }
        }
        
        
        // Exit animation: the collider is disabled so no click stage can run while the crate flies
        // out and turns back toward its initial rotation.
        if(endOfCrate)
        {
            rareCrateColObj.GetComponent<Collider2D>().enabled = false;
            rareCrate.transform.position = Vector3.MoveTowards(rareCrate.transform.position, crateEndPos, _speed * Time.deltaTime);
            rareCrate.transform.rotation = Quaternion.Slerp(rareCrate.transform.rotation, crateInitialRot, _speed * Time.deltaTime);
            // On arrival, restore every pose and flag and teleport the box to its start so the
            // slide-in branch can run again if crates remain.
            if (rareCrate.transform.position == crateEndPos)
            {
                endOfCrate = false;
                crateShow = false;
                sapperAction = false;
                rareCrate.transform.position = crateInitialPos;
                rareCrate.transform.rotation = crateInitialRot;
                crateCap.transform.rotation = crateCapInitialRot;
                crateLock.transform.rotation = crateLockInitialRot;
                clickCounter = 3;
                listOfStuff.text = string.Empty;
                listOfCrate = string.Empty;
                TurnOffBonusIcons();
            }
        }
        
        // Keyboard shortcuts that add or remove one stored crate directly.
        if (Input.GetKeyDown("r"))
        {
            UpdateRCrates(1);
        }
        if (Input.GetKeyDown("c"))
        {
            UpdateRCrates(-1);
        }

        // Clicks count only while the crate sits exactly at the show position; a running shake or
        // slide moves it off that spot, so clicks made then are ignored.
        if (Input.GetMouseButtonDown(0) && rareCrate.transform.position == crateShowPos)
        {
            _targetMouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            rareCrateCol = rareCrateColObj.GetComponent<Collider2D>();

            // Stage 3: with reward, unlock the latch and crack the cap (moving to stage 2);
            // without reward, only rattle the crate and leave the stage unchanged.
            if (rareCrateCol.OverlapPoint(_targetMouse) && clickCounter == 3)
            {
                if (reward)
                {
                    sounds[8].Play();
                    Shake(0.02f, 0.05f);
                    StartCoroutine(UnlockCrateLatch(175.0f, 0.2f));
                    StartCoroutine(OpenCrateCap(2.0f, 0.1f));
                    clickCounter--;
                    Debug.Log("Odjisteni a pootevreni vika.");
                    Debug.Log("Click Counter = " + clickCounter);
                    Debug.Log("Reward = " + reward);
                } else if (!reward)
                {
                    sounds[10].Play();
                    Shake(0.02f, 0.05f);
                    Debug.Log("Jenom tresu, protoze Click Counter = " + clickCounter + "a Reward = " + reward + ".");
                }

            }
            else if (rareCrateCol.OverlapPoint(_targetMouse) && clickCounter == 2 && reward)
            {
                sounds[9].Play();
                Shake(0.01f, 0.05f);
                StartCoroutine(OpenCrateCap(40.0f, 0.3f));
                StartCoroutine(ShowCrate(10.0f, 0.2f));
                clickCounter--;
                Debug.Log("Otevreni vika a sebrani odmeny.");
                Debug.Log("Click Counter = " + clickCounter);
                Debug.Log("Reward = " + reward);
                BlockOpenButtons(true);
                StartCoroutine(TakeYourBonusCor());
                
            }
            else if (rareCrateCol.OverlapPoint(_targetMouse) && clickCounter == 1 && !reward)
            {
                sounds[11].Play();
                clickCounter--;
                Debug.Log("Odstraneni vybrane bedny.");
                Debug.Log("Click Counter = " + clickCounter);
                Debug.Log("Reward = " + reward);
                endOfCrate = true;
                
            }

        }
        // Escape returns to the main menu through the menu manager.
        if (Input.GetKeyDown("escape"))
        {
            GameObject.Find("MainMenuManager").GetComponent<MainMenu_Manager_sc>().ChangeMenu("main");
        }
    }

    /// <summary>
    /// Adds a signed amount to the stored crate count and refreshes the counter text; a negative
    /// amount removes crates.
    /// </summary>
    public void UpdateRCrates(int crates)
    {
        int newCrate = PlayerPrefs.GetInt("Rarecrates");
        newCrate += crates;
        PlayerPrefs.SetInt("Rarecrates", newCrate);
        UpdateRCratesText();
    }
    /// <summary>
    /// Looks up the counter text by name on every call, so the "RC Counter Text" object must exist
    /// in the scene.
    /// </summary>
    public void UpdateRCratesText()
    {
        GameObject.Find("RC Counter Text").GetComponent<Text>().text = "" + PlayerPrefs.GetInt("Rarecrates");
    }

    /// <summary>
    /// Plays the click sound, cancels a running timed open when the system tools check returns
    /// true, then shows the ad for the given zone with HandleShowResult as the callback.
    /// </summary>
    public void ShowAd(string zone = "rewardedVideoZone")
    {
        sounds[6].Play();
        if (opening == 1 && systemTools.GetComponent<System_Tools_Scripts>().InternetCheck())
        {
            opening = 0;
            PlayerPrefs.SetInt("crateOpening", opening);
            if (language == "czech")
            {
                GameObject.Find("Opencountdown Text").GetComponent<Text>().text = "Přerušeno ...";
            } else
            {
                GameObject.Find("Opencountdown Text").GetComponent<Text>().text = "Interrupted ...";
            }
        }
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show(zone, options);
    }

    /// <summary>
    /// Only a finished video unlocks the crate: it rotates, the click stage jumps to 2 and the
    /// previous reward list is cleared. Skipped or failed videos leave reward false.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                reward = true;
                GameObject.Find("Opencountdown Text").GetComponent<Text>().text = "";
                StartCoroutine(RotateUnlockedCrate(60.0f, 0.5f));
                clickCounter = 2;
                BlockOpenButtons(true);
                listOfCrate = string.Empty;
                Debug.Log("Video completed. Can I open the Crate?: " + reward + ".");
                break;
            case ShowResult.Skipped:
                Debug.LogWarning("Video was skipped.");
                reward = false;
                break;
            case ShowResult.Failed:
                Debug.LogError("Video failed to show.");
                reward = false;
                break;
        }
    }

    /// <summary>
    /// Starts the 90-second open: gameTime = Time.time + 90, so at Time.time 10 the crate unlocks
    /// once Time.time passes 100. Clicks stay off until then.
    /// </summary>
    public void OpenAfterTime()
    {
        sounds[6].Play();
        timeToOpen = 90.0f;
        gameTime = Time.time + timeToOpen;
        opening = 1;
        rareCrateColObj.GetComponent<Collider2D>().enabled = false;
        BlockOpenButtons(true);

    }

    /// <summary>
    /// Same roll as TakeYourBonusCor but with no waits, and each TotalScore bonus is written to
    /// PlayerPrefs as soon as it is rolled.
    /// </summary>
    void TakeYourBonus()
    {
        Debug.Log("Beru si svou odmenu");
        // Unity's int Range excludes the upper bound, so the crate holds 2 or 3 items.
        int dice1 = UnityEngine.Random.Range(2, 4);
        itemsInCrate = dice1;
        Debug.Log("Bedna obsahuje " + dice1 + " polozek");
        // Slots start at 0. With 2 items only indexes 1 and 0 are filled, and the 0 left in index
        // 2 matches no item branch.
        int[] crateStuff = new int[3];
        while (dice1 > 0)
        {
            bool isIn = false;
            // Item kinds 1 to 7; a kind already in any slot is rerolled, so every kind appears at
            // most once.
            int dice2 = UnityEngine.Random.Range(1, 8);
            for (int i = 0; i < crateStuff.Length; i++)
            {
                if(crateStuff[i] == dice2)
                {
                    isIn = true;
                }
            }
            if (!isIn)
            {
                // Fills from the highest used index down; for 3 items the rolls go to indexes 2,
                // 1, then 0.
                crateStuff[dice1 - 1] = dice2;
                Debug.Log("Polozka cislo " + dice1 + " = " + dice2 + ". Index cislo " + (dice1 - 1));
                dice1--;
            }
        }
        Debug.Log("*********************************************");
        int addBonus;
        // Counts down from the item total as items are granted; this becomes the order that places
        // each icon left to right.
        int itemsCounter = itemsInCrate;
        foreach(var item in crateStuff)
        {
            if(item == 1)
            {
                // 1 or 2 here gives 15 or 20 rounds.
                dice1 = UnityEngine.Random.Range(1, 3);
                addBonus = 10 + (dice1 * 5);
                ShowIconAndText(item, itemsCounter, addBonus);
                if (language == "czech")
                {
                    listOfCrate += addBonus + "x 75 mm standardní munice!\n";
                }
                else
                {
                    listOfCrate += addBonus + "x 75 mm Standard Ammo!\n";
                }
                // addBonus is reused: after building the text it becomes the new stored total.
                addBonus += PlayerPrefs.GetInt("Ammo_75");
                PlayerPrefs.SetInt("Ammo_75", addBonus);
                itemsCounter--;
                print("Cekam...");
            }
            if (item == 2)
            {
                dice1 = UnityEngine.Random.Range(1, 3);
                // 1 or 2 gives 6 or 10 rounds.
                addBonus = 2 + (dice1 * 4);
                ShowIconAndText(item, itemsCounter, addBonus);
                if (language == "czech")
                {
                    listOfCrate += addBonus + "x HE explosivní munice!\n";
                }
                else
                {
                    listOfCrate += addBonus + "x HE Ammo!\n";
                }
                addBonus += PlayerPrefs.GetInt("Ammo_HE");
                PlayerPrefs.SetInt("Ammo_HE", addBonus);
                itemsCounter--;
                print("Cekam...");
            }
            if (item == 3)
            {
                dice1 = UnityEngine.Random.Range(1, 3);
                // 1 or 2 gives 20 or 30 rounds.
                addBonus = 10 + (dice1 * 10);
                ShowIconAndText(item, itemsCounter, addBonus);
                if (language == "czech")
                {
                    listOfCrate += addBonus + "x 22 mm AP průbojná munice!\n";
                }
                else
                {
                    listOfCrate += addBonus + "x 22 mm Armor Pearsing Ammo!\n";
                }
                addBonus += PlayerPrefs.GetInt("Ammo_AP");
                PlayerPrefs.SetInt("Ammo_AP", addBonus);
                itemsCounter--;
                print("Cekam...");
            }
            if (item == 4)
            {
                // Range(1, 2) can only return 1, so this branch always grants one refill.
                dice1 = UnityEngine.Random.Range(1, 2);
                addBonus = dice1;
                ShowIconAndText(item, itemsCounter, addBonus);
                if (language == "czech")
                {
                    listOfCrate += addBonus + "x náplň plamenometu!\n";
                }
                else
                {
                    listOfCrate += addBonus + "x Flamethrower Ammo!\n";
                }
                addBonus += PlayerPrefs.GetInt("Ammo_FT");
                PlayerPrefs.SetInt("Ammo_FT", addBonus);
                itemsCounter--;
                print("Cekam...");
            }
            if (item == 5)
            {
                dice1 = UnityEngine.Random.Range(1, 3);
                // 1 or 2 gives 2 or 3 dogtags.
                addBonus = dice1 + 1;
                ShowIconAndText(item, itemsCounter, addBonus);
                if (language == "czech")
                {
                    listOfCrate += addBonus + "x Dogtag!\n";
                }
                else
                {
                    listOfCrate += addBonus + "x Dogtag!\n";
                }
                addBonus += PlayerPrefs.GetInt("Dogtags");
                PlayerPrefs.SetInt("Dogtags", addBonus);
                itemsCounter--;
                print("Cekam...");
            }
            if (item == 6)
            {
                dice1 = UnityEngine.Random.Range(1, 4);
                // 1 to 3 gives 100, 200 or 300 points; the leaderboard receives the new total
                // score, not the bonus.
                addBonus = dice1 * 100;
                ShowIconAndText(item, itemsCounter, addBonus);
                if (language == "czech")
                {
                    listOfCrate += "Tajné informace! +" + addBonus + " k celkovému skóre!\n";
                }
                else
                {
                    listOfCrate += "Intel Found! +" + addBonus + " Total Score!\n";
                }
                addBonus += PlayerPrefs.GetInt("TotalScore");
                PlayerPrefs.SetInt("TotalScore", addBonus);
                PlayGamesScript.AddScoreToLeaderboard("YOUR_LEADERBOARD_ID", addBonus);
                itemsCounter--;
                print("Cekam...");
            }
            if(item == 7)
            {
                if (language == "czech")
                {
                    listOfCrate += "Nepotřebný materiál ...\n";
                }
                else
                {
                    listOfCrate += "Worthless Stuff ...\n";
                }
                // No-value items still show an icon and take a position, so they use up
                // itemsCounter like the others.
                addBonus = 0;
                ShowIconAndText(item, itemsCounter, addBonus);
                itemsCounter--;
                print("Cekam...");
            }
            if (item == 8)
            {
                if (language == "czech")
                {
                    listOfCrate += "Nějaké odpadky ...\n";
                }
                else
                {
                    listOfCrate += "Trash ...\n";
                }
                addBonus = 0;
                ShowIconAndText(item, itemsCounter, addBonus);
                itemsCounter--;
                print("Cekam...");
            }
        }

        listOfStuff.text = listOfCrate;

        // One crate is consumed and reward is cleared; clearing it lets the stage-1 click remove
        // the crate.
        UpdateRCrates(-1);
        reward = false;
        Debug.Log("Can I open next Crate?: " + reward + ".");
    }

    /// <summary>
    /// Coroutine form of the roll used by the stage-2 click, so icons and effects appear one after
    /// another while the cap opens.
    /// </summary>
    IEnumerator TakeYourBonusCor()
    {
        Debug.Log("Beru si svou odmenu");
        int dice1 = UnityEngine.Random.Range(2, 4);
        itemsInCrate = dice1;
        Debug.Log("Bedna obsahuje " + dice1 + " polozek");
        int[] crateStuff = new int[3];
        while (dice1 > 0)
        {
            bool isIn = false;
            int dice2 = UnityEngine.Random.Range(1, 8);
            for (int i = 0; i < crateStuff.Length; i++)
            {
                if (crateStuff[i] == dice2)
                {
                    isIn = true;
                }
            }
            if (!isIn)
            {
                crateStuff[dice1 - 1] = dice2;
                Debug.Log("Polozka cislo " + dice1 + " = " + dice2 + ". Index cislo " + (dice1 - 1));
                dice1--;
            }
        }
        Debug.Log("*********************************************");
        int addBonus;
        // Holds the new TotalScore until the end; 0 means no intel item was rolled, and the pref
        // is left untouched.
        int addScore = 0;
        int itemsCounter = itemsInCrate;
        // Half-second pause so the cap and tilt coroutines can play before the first icon appears.
        yield return new WaitForSeconds(0.5f);
        foreach (var item in crateStuff)
        {
            if (item == 1)
            {
                dice1 = UnityEngine.Random.Range(1, 3);
                addBonus = 10 + (dice1 * 5);
                ShowIconAndText(item, itemsCounter, addBonus);
                if (language == "czech")
                {
                    listOfCrate += addBonus + "x 75 mm standardní munice!\n";
                }
                else
                {
                    listOfCrate += addBonus + "x 75 mm Standard Ammo!\n";
                }
                addBonus += PlayerPrefs.GetInt("Ammo_75");
                PlayerPrefs.SetInt("Ammo_75", addBonus);
                itemsCounter--;
            }
            if (item == 2)
            {
                dice1 = UnityEngine.Random.Range(1, 3);
                addBonus = 2 + (dice1 * 4);
                ShowIconAndText(item, itemsCounter, addBonus);
                if (language == "czech")
                {
                    listOfCrate += addBonus + "x HE explosivní munice!\n";
                }
                else
                {
                    listOfCrate += addBonus + "x HE Ammo!\n";
                }
                addBonus += PlayerPrefs.GetInt("Ammo_HE");
                PlayerPrefs.SetInt("Ammo_HE", addBonus);
                itemsCounter--;
            }
            if (item == 3)
            {
                dice1 = UnityEngine.Random.Range(1, 3);
                addBonus = 10 + (dice1 * 10);
                ShowIconAndText(item, itemsCounter, addBonus);
                if (language == "czech")
                {
                    listOfCrate += addBonus + "x 22 mm AP průbojná munice!\n";
                }
                else
                {
                    listOfCrate += addBonus + "x 22 mm Armor Pearsing Ammo!\n";
                }
                addBonus += PlayerPrefs.GetInt("Ammo_AP");
                PlayerPrefs.SetInt("Ammo_AP", addBonus);
                itemsCounter--;
            }
            if (item == 4)
            {
                dice1 = UnityEngine.Random.Range(1, 2);
                addBonus = dice1;
                ShowIconAndText(item, itemsCounter, addBonus);
                if (language == "czech")
                {
                    listOfCrate += addBonus + "x náplň plamenometu!\n";
                }
                else
                {
                    listOfCrate += addBonus + "x Flamethrower Ammo!\n";
                }
                addBonus += PlayerPrefs.GetInt("Ammo_FT");
                PlayerPrefs.SetInt("Ammo_FT", addBonus);
                itemsCounter--;
            }
            if (item == 5)
            {
                dice1 = UnityEngine.Random.Range(1, 3);
                addBonus = dice1 + 1;
                ShowIconAndText(item, itemsCounter, addBonus);
                if (language == "czech")
                {
                    listOfCrate += addBonus + "x Dogtag!\n";
                }
                else
                {
                    listOfCrate += addBonus + "x Dogtag!\n";
                }
                addBonus += PlayerPrefs.GetInt("Dogtags");
                PlayerPrefs.SetInt("Dogtags", addBonus);
                itemsCounter--;
            }
            if (item == 6)
            {
                dice1 = UnityEngine.Random.Range(1, 4);
                addBonus = dice1 * 100;
                ShowIconAndText(item, itemsCounter, addBonus);
                if (language == "czech")
                {
                    listOfCrate += "Tajné informace! +" + addBonus + " k celkovému skóre!\n";
                }
                else
                {
                    listOfCrate += "Intel Found! +" + addBonus + " Total Score!\n";
                }
                addBonus += PlayerPrefs.GetInt("TotalScore");
                // For example, a stored 1500 plus a 200 bonus stores 1700 here, which is sent to
                // the leaderboard now and saved after the loop.
                addScore = addBonus;
                PlayGamesScript.AddScoreToLeaderboard("YOUR_LEADERBOARD_ID", addBonus);
                itemsCounter--;
            }
            if (item == 7)
            {
                if (language == "czech")
                {
                    listOfCrate += "Nepotřebný materiál ...\n";
                }
                else
                {
                    listOfCrate += "Worthless Stuff ...\n";
                }
                addBonus = 0;
                ShowIconAndText(item, itemsCounter, addBonus);
                itemsCounter--;
            }
            if (item == 8)
            {
                if (language == "czech")
                {
                    listOfCrate += "Nějaké odpadky ...\n";
                }
                else
                {
                    listOfCrate += "Trash ...\n";
                }
                addBonus = 0;
                ShowIconAndText(item, itemsCounter, addBonus);
                itemsCounter--;
            }
            // A 0.4 s gap follows every slot, including an empty third slot, so a 2-item crate
            // still waits through three gaps.
            yield return new WaitForSeconds(0.4f);
        }

        listOfStuff.text = listOfCrate;

        // Consuming the crate and clearing reward before the score write means stage 1 is already
        // available one frame before TotalScore changes.
        UpdateRCrates(-1);
        reward = false;
        Debug.Log("Can I open next Crate?: " + reward + ".");
        yield return null;

        // The score write is deferred one frame past the yield, after the crate count has been
        // decremented.
        if(addScore > 0)
        {
            PlayerPrefs.SetInt("TotalScore", addScore);
        }
    }

    /// <summary>
    /// With openNow the buttons are always parked at the hideout, whatever the state. Otherwise
    /// true disables the timed-open button, and false restores all button positions, enables both
    /// buttons and resets the countdown text to "90".
    /// </summary>
    public void BlockOpenButtons(bool state)
    {
        if (openNow == false)
        {
            if (state == true)
            {
                // While a timed open is running, the ad button stays clickable so watching an ad
                // can cut the timer short through ShowAd.
                if (opening != 1)
                {
                    GameObject.Find("Button_Open Crate").GetComponent<Button>().interactable = false;
                }
                else
                {
                    GameObject.Find("Button_Open Crate").GetComponent<Button>().interactable = true;
                }
                GameObject.Find("Button_Open Crate Time").GetComponent<Button>().interactable = false;
            }
            else if (state == false)
            {
                openButtAds.transform.position = openButtAdsPos;
                recruitSapp.transform.position = recruitSappPos;
                openButtTime.transform.position = openButtTimePos;
                GameObject.Find("Button_Open Crate").GetComponent<Button>().interactable = true;
                GameObject.Find("Button_Open Crate Time").GetComponent<Button>().interactable = true;
                GameObject.Find("Opencountdown Text").GetComponent<Text>().text = "90";
            }
        }
        else
        {
            GameObject.Find("Button_Open Crate").transform.position = GameObject.Find("Position_Hideout").transform.position;
            GameObject.Find("Button_Open Crate Time").transform.position = GameObject.Find("Position_Hideout").transform.position;
            GameObject.Find("Button_Recruit Sapper").transform.position = GameObject.Find("Position_Hideout").transform.position;
        }
    }

    /// <summary>
    /// Shows the icon for an item kind at an x chosen from its order: for 3 items, orders 3, 2, 1
    /// map to -1, 0 and 1; for 2 items, orders 2 and 1 map to -0.5 and 0.5. Because the roll counts
    /// down, the first slot lands leftmost.
    /// </summary>
    public void ShowIconAndText(int itemID, int itemOrder, int amount)
    {
        if(itemsInCrate == 2)
        {
            if(itemOrder == 2)
            {
                icoXPos = -0.5f;
            } else if(itemOrder == 1)
            {
                icoXPos = 0.5f;
            }
        }
        if(itemsInCrate == 3)
        {
            if (itemOrder == 3)
            {
                icoXPos = -1.0f;
            }
            else if (itemOrder == 2)
            {
                icoXPos = 0.0f;
            }
            else if (itemOrder == 1)
            {
                icoXPos = 1.0f;
            }
        }
        Debug.Log("Poloha ikony v ose X = " + icoXPos);
            // Each kind has its own icon, so a kind rolled twice would reuse one icon; the roll's
            // uniqueness check prevents that. Every case spawns a bonusIcoEffect copy at the
            // icon's new position.
            switch (itemID)
            {
                case 1:
                    icon1.SetActive(true);
                    Vector3 newPos1 = icon1.transform.position;
                    newPos1.x = icoXPos;
                    icon1.transform.position = newPos1;
                    Instantiate(bonusIcoEffect, newPos1, bonusIcoEffect.transform.rotation);
                    icon1text.text = "+"+amount;
                    break;
                case 2:
                    icon2.SetActive(true);
                    Vector3 newPos2 = icon2.transform.position;
                    newPos2.x = icoXPos;
                    icon2.transform.position = newPos2;
                    Instantiate(bonusIcoEffect, newPos2, bonusIcoEffect.transform.rotation);
                    icon2text.text = "+" + amount;
                    break;
                case 3:
                    icon3.SetActive(true);
                    Vector3 newPos3 = icon3.transform.position;
                    newPos3.x = icoXPos;
                    icon3.transform.position = newPos3;
                    Instantiate(bonusIcoEffect, newPos3, bonusIcoEffect.transform.rotation);
                    icon3text.text = "+" + amount;
                    break;
                case 4:
                    icon4.SetActive(true);
                    Vector3 newPos4 = icon4.transform.position;
                    newPos4.x = icoXPos;
                    icon4.transform.position = newPos4;
                    Instantiate(bonusIcoEffect, newPos4, bonusIcoEffect.transform.rotation);
                    icon4text.text = "+" + amount;
                    break;
                case 5:
                    icon5.SetActive(true);
                    Vector3 newPos5 = icon5.transform.position;
                    newPos5.x = icoXPos;
                    icon5.transform.position = newPos5;
                    Instantiate(bonusIcoEffect, newPos5, bonusIcoEffect.transform.rotation);
                    icon5text.text = "+" + amount;
                    break;
                case 6:
                    icon6.SetActive(true);
                    Vector3 newPos6 = icon6.transform.position;
                    newPos6.x = icoXPos;
                    icon6.transform.position = newPos6;
                    Instantiate(bonusIcoEffect, newPos6, bonusIcoEffect.transform.rotation);
                    icon6text.text = "+" + amount;
                    break;
                case 7:
                    icon7.SetActive(true);
                    Vector3 newPos7 = icon7.transform.position;
                    newPos7.x = icoXPos;
                    icon7.transform.position = newPos7;
                    Instantiate(bonusIcoEffect, newPos7, bonusIcoEffect.transform.rotation);
                    // Kinds 7 and 8 show a localized label instead of the amount, since their
                    // amount is 0.
                    if (language == "czech")
                    {
                        icon7text.text = "Šrot";
                    }
                    else
                    {
                        icon7text.text = "Useless";
                    }
                    break;
                case 8:
                    icon8.SetActive(true);
                    Vector3 newPos8 = icon8.transform.position;
                    newPos8.x = icoXPos;
                    icon8.transform.position = newPos8;
                    Instantiate(bonusIcoEffect, newPos8, bonusIcoEffect.transform.rotation);
                    if (language == "czech")
                    {
                        icon8text.text = "Odpadky";
                    }
                    else
                    {
                        icon8text.text = "Trash";
                    }
                    break;
        }
    }

    /// <summary>
    /// Hides all eight icons; called when the crate reset completes so the next roll starts from a
    /// blank display.
    /// </summary>
    public void TurnOffBonusIcons()
    {
        icon1.SetActive(false);
        icon2.SetActive(false);
        icon3.SetActive(false);
        icon4.SetActive(false);
        icon5.SetActive(false);
        icon6.SetActive(false);
        icon7.SetActive(false);
        icon8.SetActive(false);
    }

    /// <summary>
    /// Grants the reward flag and tilts the crate, but unlike RotateUnlockedCrate it leaves the
    /// latch, cap, collider and click stage unchanged.
    /// </summary>
    public void CanOpen()
    {
        reward = true;
        StartCoroutine(RotateCrate(60.0f, 0.5f));
        BlockOpenButtons(true);
    }

    /// <summary>
    /// Rotates the cap by about angle degrees over duration seconds at a constant rate; the last
    /// frame is not clamped, so it can overshoot slightly.
    /// </summary>
    IEnumerator OpenCrateCap(float angle, float duration)
    {
        float elapsed = 0.0f;
        while (elapsed < duration)
        {
            float step = angle / duration * Time.deltaTime;
            
            crateCap.transform.Rotate(Vector3.left * step);
            
            elapsed += Time.deltaTime;

            yield return null;
        }
    }

    /// <summary>
    /// Same constant-rate scheme as the cap, turning the lock the opposite way; 175 degrees over
    /// 0.2 s is 875 degrees per second.
    /// </summary>
    IEnumerator UnlockCrateLatch(float angle, float duration)
    {
        float elapsed = 0.0f;
        while (elapsed < duration)
        {
            float step = angle / duration * Time.deltaTime;

            crateLock.transform.Rotate(Vector3.right * step);

            elapsed += Time.deltaTime;

            yield return null;
        }
    }

    /// <summary>
    /// Tilts the box around Vector3.back at angle/duration degrees per second; for 60 over 0.5 that
    /// is 120 per second.
    /// </summary>
    IEnumerator RotateCrate(float angle, float duration)
    {
        float elapsed = 0.0f;
        while (elapsed < duration)
        {
            float step = angle / duration * Time.deltaTime;

            rareCrate.transform.Rotate(Vector3.back * step);

            elapsed += Time.deltaTime;

            yield return null;
        }
    }

    /// <summary>
    /// After the same tilt as RotateCrate, it plays the unlock sound, unlocks the latch, cracks the
    /// cap and re-enables clicks, so the crate is left ready for stage 2.
    /// </summary>
    IEnumerator RotateUnlockedCrate(float angle, float duration)
    {
        float elapsed = 0.0f;
        while (elapsed < duration)
        {
            float step = angle / duration * Time.deltaTime;

            rareCrate.transform.Rotate(Vector3.back * step);

            elapsed += Time.deltaTime;

            yield return null;
        }
        sounds[8].Play();
        StartCoroutine(UnlockCrateLatch(175.0f, 0.2f));
        StartCoroutine(OpenCrateCap(2.0f, 0.1f));
        rareCrateColObj.GetComponent<Collider2D>().enabled = true;
    }

    /// <summary>
    /// Tips the box forward about the x axis as the cap opens during stage 2.
    /// </summary>
    IEnumerator ShowCrate(float angle, float duration)
    {
        float elapsed = 0.0f;
        while (elapsed < duration)
        {
            float step = angle / duration * Time.deltaTime;

            rareCrate.transform.Rotate(Vector3.right * step);

            elapsed += Time.deltaTime;

            yield return null;
        }
    }

    /// <summary>
    /// For example Shake(0.02f, 0.05f) gives about five jitters of up to 0.02 units each before
    /// StopShake runs.
    /// </summary>
    public void Shake(float amt, float length)
    {
        shakeAmount = amt;                                      //set shakeAmount to amt
        InvokeRepeating("DoShake", 0, 0.01f);                   //Begin to shake the crate by repeatedly calling DoShake
        Invoke("StopShake", length);                            //set point to stop repeated DoShake calls
    }

    void DoShake()                                                  //shake crate
    {
        if (shakeAmount > 0)                                        //check to see if shakeAmount is greater than 0
        {
            Vector3 newPos = rareCrate.transform.position;  //set newPos to current crate position

            // Offsets build on the already shifted position, so the crate wanders until StopShake
            // puts it back.
            float offsetX = UnityEngine.Random.value * shakeAmount * 2 - shakeAmount;   //grab a random float between -shakeAmount and shakeAmount
            float offsetY = UnityEngine.Random.value * shakeAmount * 2 - shakeAmount;   //grab a random float between -shakeAmount and shakeAmount
            newPos.x += offsetX;                                                    //add the offset to newPos.x
            newPos.y += offsetY;                                                    //add the offset to newPos.y
            
            rareCrate.transform.position = newPos;          //assign modified newPos to current crate position
            


        }
    }

    void StopShake()                                                //stop shaking the crate
    {
        CancelInvoke("DoShake");                                    //stop shaking the crate
        // Snapping back to crateShowPos is what lets Update's position test accept mouse clicks
        // again after a shake.
        rareCrate.transform.position = crateShowPos;  //set the crate back to its show position
    }

    IEnumerator ExecuteAfterTime(float time)
    {
        yield return new WaitForSeconds(time);


    }

    /// <summary>
    /// Plays the click sound and moves the sapper info panel between y 4 (shown) and y 15 (hidden),
    /// keeping its x and z.
    /// </summary>
    public void ShowSapperInfo()
    {
        sounds[6].Play();
        Vector3 newPos;
        if (!sapperInfoVisible)
        {
            newPos = sapperInfo.transform.position;
            newPos.y = 4.0f;
            sapperInfo.transform.position = newPos;
            sapperInfoVisible = true;
        } else
        {
            newPos = sapperInfo.transform.position;
            newPos.y = 15.0f;
            sapperInfo.transform.position = newPos;
            sapperInfoVisible = false;
        }
            
    }
}
