/*
 * Runs the market screen. On start it hides product buttons for unlocks already owned, then fills
 * every product label and both result boxes with Czech or English text, depending on the stored
 * language. A purchase result arrives through PurchaseSucces or PurchaseUnsucces, which opens the
 * matching box. A success also grants the reward through PlayerPrefs, either by adding Dogtags or
 * by setting unlock flags. Unlock purchases set the reload field, so when the box is closed,
 * HideInfoboxes reloads the main menu scene instead of just hiding the boxes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Market_menu_manager : MonoBehaviour {

    public scene_loader loader;
    /// <summary>
    /// Set by any purchase that grants an unlock flag and never cleared here, so once it is true,
    /// every later HideInfoboxes call reloads the scene.
    /// </summary>
    public bool reload;


    /// <summary>
    /// SetProductButtons hides these buttons once the unlocks they sell are owned; each pack button
    /// depends on several flags.
    /// </summary>
    public GameObject productAddArmor;
    public GameObject productSapper;
    public GameObject productGeneralOA;
    public GameObject productClever;
    public GameObject productUltimate;

    //textboxes
    public GameObject infoBoxSucs;
    /// <summary>
    /// Start gives both info boxes their headline and default body text; PurchaseSucces later
    /// replaces the second success line with a product-specific message.
    /// </summary>
    public Text infoBoxText1Sucs;
    public Text infoBoxText2Sucs;

    public GameObject infoBoxUnsucs;
    public Text infoBoxText1Unsucs;
    public Text infoBoxText2Unsucs;

    /// <summary>
    /// Read only once, in Start; PurchaseSucces checks the stored preference again instead of using
    /// this field.
    /// </summary>
    private string language;

    /// <summary>
    /// Ten slots filled in Start: slots 1 to 5 sell Dogtag amounts, 6 to 8 sell single unlocks, and
    /// 9 and 10 sell bundles.
    /// </summary>
    public Text good01title;
    public Text good01description;
    public Text good01price;

    public Text good02title;
    public Text good02description;
    public Text good02price;

    public Text good03title;
    public Text good03description;
    public Text good03price;

    public Text good04title;
    public Text good04description;
    public Text good04price;

    public Text good05title;
    public Text good05description;
    public Text good05price;

    public Text good06title;
    public Text good06description;
    public Text good06price;

    public Text good07title;
    public Text good07description;
    public Text good07price;

    public Text good08title;
    public Text good08description;
    public Text good08price;

    public Text good09title;
    public Text good09description;
    public Text good09price;

    public Text good10title;
    public Text good10description;
    public Text good10price;

    void Start()
    {
        // Hides buttons for unlocks already recorded in PlayerPrefs, before any label text is set.
        SetProductButtons();

        // A missing key, or any value other than exactly czech, selects the English texts.
        language = PlayerPrefs.GetString("language");
        if(language == "czech")
        {
            good01title.text = "Podpůrné pivo"; 
            good01description.text= "100 Dogtagů pro tebe a pivo pro mě, jako podpora v dalším vývoji hry.";           
            good01price.text = "CENA NEDOSTUPNÁ";

            good02title.text = "250 Dogtagů"; 
            good02description.text= "Kup si 250 Dogtagů.";           
            good02price.text = "CENA NEDOSTUPNÁ";

            good03title.text = "500 Dogtagů"; 
            good03description.text= "Kup si 500 Dogtagů.";           
            good03price.text = "CENA NEDOSTUPNÁ";

            good04title.text = "1000 Dogtagů"; 
            good04description.text= "Kup si 1000 Dogtagů.";           
            good04price.text = "CENA NEDOSTUPNÁ";

            good05title.text = "2000 Dogtagů"; 
            good05description.text= "Kup si 2000 Dogtagů.";           
            good05price.text = "CENA NEDOSTUPNÁ";

            good06title.text = "Přídavný pancíř"; 
            good06description.text= "Přídavný pancíř zvýší odolnost obrněného vlaku o 1 hitpoint navždy.";           
            good06price.text = "CENA NEDOSTUPNÁ";

            good07title.text = "Ženista"; 
            good07description.text= "Ženista otevře vzácnou bednu hned, bez čekání a bude to pro tebe dělat navždy.";           
            good07price.text = "CENA NEDOSTUPNÁ";

            good08title.text = "Generál všech armád"; 
            good08description.text= "Čestná hodnost, která maximalizuje vaše schopnosti okamžitě a navždy.";           
            good08price.text = "CENA NEDOSTUPNÁ";

            good09title.text = "Výhodný balík"; 
            good09description.text= "1000 Dogtagů + Přídavný pancíř + Ženista";           
            good09price.text = "CENA NEDOSTUPNÁ";

            good10title.text = "Ultimátní balík"; 
            good10description.text= "1000 Dogtagů + Přídavný pancíř + Ženista + Generál armád";           
            good10price.text = "CENA NEDOSTUPNÁ";

            //textbox
            infoBoxSucs.SetActive(true);
            infoBoxUnsucs.SetActive(true);

            infoBoxText1Sucs.text = "NÁKUP DOKONČEN";
            infoBoxText2Sucs.text = "Zakoupený produkt byl přidán do Vaší hry. Děkuji za Váš nákup.";

            infoBoxText1Unsucs.text = "NÁKUP NEÚSPĚŠNÝ";
            infoBoxText2Unsucs.text = "Omlouvám se, ale z nějakého důvodu nebyl nákup dokončen. Zkuste to prosím znovu a pokud problém přetrvá, prosím kontaktujte vývojáře.";

            // Both boxes end Start hidden; only the purchase result handlers show them again.
            infoBoxSucs.SetActive(false);
            infoBoxUnsucs.SetActive(false);
            

        }else
        {
            good01title.text = "Support Beer"; 
            good01description.text="Buy 100 Dogtags like a support for next development.";
            good01price.text = "PRICE UNVALIABLE";

            good02title.text = "250 Dogtags"; 
            good02description.text="Buy 250 Dogtags.";
            good02price.text = "PRICE UNVALIABLE";

            good03title.text = "500 Dogtags"; 
            good03description.text="Buy 500 Dogtags.";
            good03price.text = "PRICE UNVALIABLE";

            good04title.text = "1000 Dogtags"; 
            good04description.text="Buy 1000 Dogtags.";
            good04price.text = "PRICE UNVALIABLE";

            good05title.text = "2000 Dogtags"; 
            good05description.text="Buy 2000 Dogtags.";
            good05price.text = "PRICE UNVALIABLE";

            good06title.text = "Additional Armor"; 
            good06description.text="The Additional Armor will add you 1HP up for your Armored Train permanently.";
            good06price.text = "PRICE UNVALIABLE";

            good07title.text = "Sapper"; 
            good07description.text="Sapper will open your Rare crates immediately and forever.";
            good07price.text = "PRICE UNVALIABLE";

            good08title.text = "General of Armies"; 
            good08description.text="Honorable rank will maximise all Abilities immediately.";
            good08price.text = "PRICE UNVALIABLE";
            
            good09title.text = "Clever Pack"; 
            good09description.text="1000 Dogtags + Additional Armor + Sapper";
            good09price.text = "PRICE UNVALIABLE";

            good10title.text = "Ultimate Pack"; 
            good10description.text="1000 Dogtags + Additional Armor + Sapper + General of Armies";
            good10price.text = "PRICE UNVALIABLE";


            //textbox
            infoBoxSucs.SetActive(true);
            infoBoxUnsucs.SetActive(true);

            infoBoxText1Sucs.text = "PURCHASE COMPLETE";
            infoBoxText2Sucs.text = "The product was added into your game. Thank you very much for your purchase.";

            infoBoxText1Unsucs.text = "PURCHASE UNFINISHED";
            infoBoxText2Unsucs.text = "I'm sorry, looks like that something wrong happened during your purchase. Try it again please and if the issue will repeat please contact the developer.";

            infoBoxSucs.SetActive(false);
            infoBoxUnsucs.SetActive(false);
        }
    }

    /// <summary>
    /// Called with a product identifier when a purchase succeeds. It opens the success box, grants
    /// the matching reward, then writes a product-specific second line in the stored language. An
    /// identifier that matches no branch grants nothing, leaves reload untouched and keeps the
    /// previous second-line text, whether that is the default from Start or an earlier purchase's
    /// message.
    /// </summary>
    public void PurchaseSucces(string kind)
    {
        infoBoxSucs.SetActive(true);
        // The same component receives the identifier nothing when HideInfoboxes closes the box
        // without a reload.
        infoBoxSucs.GetComponent<Infobox_Succes>().ShowProduct(kind);
        // Currency products only add Dogtags and do not set reload, so closing the box afterwards
        // just hides it; for example, supportbeer raises a stored balance of 40 to 140.
        if(kind == "supportbeer")
            AddDT(100);
        else if(kind == "dogtags100")
            AddDT(250);
        else if(kind == "dogtags220")
            AddDT(500);
        else if(kind == "dogtags550")
            AddDT(1000);
        else if(kind == "dogtags1000")
            AddDT(2000);
        else if(kind == "additionalarmor")
            {PlayerPrefs.SetInt("additionalarmor",1);SetProductButtons(); reload = true;}
        else if(kind == "recruitsapper")
            {PlayerPrefs.SetInt("recruitsapper",1); SetProductButtons(); reload = true;}
        else if(kind == "generalofarmies")
            {PlayerPrefs.SetInt("generalofarmies",1); SetProductButtons(); reload = true;}
        else if(kind == "cleverpack")
        {    
            // Bundles combine 1000 Dogtags with unlock flags. SetProductButtons runs after the
            // flags are written, so the bought buttons and the ones made redundant disappear at
            // once, and reload makes closing the box reload the main menu.
            AddDT(1000); PlayerPrefs.SetInt("additionalarmor",1); PlayerPrefs.SetInt("recruitsapper",1); SetProductButtons(); reload = true;
        }
        else if(kind == "ultimatepack")
        {    
            // Same as the clever pack plus the general flag, which also hides the General of
            // Armies and Ultimate buttons.
            AddDT(1000); PlayerPrefs.SetInt("additionalarmor",1); PlayerPrefs.SetInt("recruitsapper",1); PlayerPrefs.SetInt("generalofarmies",1); SetProductButtons(); reload = true;
        }

        // Only the second success line is rewritten; the headline keeps the text set in Start.
        if(PlayerPrefs.GetString("language") == "czech") 
        {
            if(kind == "supportbeer")
            infoBoxText2Sucs.text = "Byl zakoupen produkt \"Podpůrné pivo\".\n100 Dogtagů bylo připsáno.\nDěkuji za Váš nákup.";
            else if(kind == "dogtags100")
            infoBoxText2Sucs.text = "Byl zakoupen produkt \"250 Dogtagů\".\n250 Dogtagů bylo připsáno.\nDěkuji za Váš nákup.";
            else if(kind == "dogtags220")
            infoBoxText2Sucs.text = "Byl zakoupen produkt \"500 Dogtagů\".\n500 Dogtagů bylo připsáno.\nDěkuji za Váš nákup.";
            else if(kind == "dogtags550")
            infoBoxText2Sucs.text = "Byl zakoupen produkt \"1000 Dogtagů\".\n1000 Dogtagů bylo připsáno.\nDěkuji za Váš nákup.";
            else if(kind == "dogtags1000")
            infoBoxText2Sucs.text = "Byl zakoupen produkt \"2000 Dogtagů\".\n2000 Dogtagů bylo připsáno.\nDěkuji za Váš nákup.";
            else if(kind == "additionalarmor")
            infoBoxText2Sucs.text = "Byl zakoupen produkt \"Přídavný pancíř\".\nOd teď je obrněný vlak lépe chráněn.\nDěkuji za Váš nákup.";
            else if(kind == "recruitsapper")
            infoBoxText2Sucs.text = "Byl zakoupen produkt \"Ženista\".\nVzácné bedny můžou být otvírány bez čekání.\nDěkuji za Váš nákup.";
            else if(kind == "generalofarmies")
            infoBoxText2Sucs.text = "Byla zakoupena čestná hodnost \"Generál všech armád\".\nVšechny schopnosti jsou na maximu.\nDěkuji za Váš nákup.";
            else if(kind == "cleverpack")
            infoBoxText2Sucs.text = "Byl zakoupen produkt \"Výhodný balík\".\n1000 Dogtagů, Přídavný pancíř (+1HP) a Ženista (otvírá vzácné bedny).\nDěkuji za Váš nákup.";
            else if(kind == "ultimatepack")
            infoBoxText2Sucs.text = "Byl zakoupen produkt \"Ultimátní balík\".\n1000 Dogtagů,  Přídavný pancíř (+1HP), Ženista (otvírá vzácné bedny) a Generál všech armád (schopnosti na maximu).\nDěkuji za Váš nákup.";
        
        }
        else{
            if(kind == "supportbeer")
            infoBoxText2Sucs.text = "Product \"Support Beer\" was buyed.\n100 Dogtags were added.\nThank you for your purchase.";
            else if(kind == "dogtags100")
            infoBoxText2Sucs.text = "Product \"250 Dogtags\" was buyed.\n250 Dogtags were added.\nThank you for your purchase.";
            else if(kind == "dogtags220")
            infoBoxText2Sucs.text = "Product \"500 Dogtags\" was buyed.\n500 Dogtags were added.\nThank you for your purchase.";
            else if(kind == "dogtags550")
            infoBoxText2Sucs.text = "Product \"1000 Dogtags\" was buyed.\n1000 Dogtags were added.\nThank you for your purchase.";
            else if(kind == "dogtags1000")
            infoBoxText2Sucs.text = "Product \"2000 Dogtags\" was buyed.\n2000 Dogtags were added.\nThank you for your purchase.";
            else if(kind == "additionalarmor")
            infoBoxText2Sucs.text = "Product \"Additional Armor\" was buyed.\nArmored Train is more protected now.\nThank you for your purchase.";
            else if(kind == "recruitsapper")
            infoBoxText2Sucs.text = "Product \"Sapper\" was buyed.\nRare crates can be opened immediately now.\nThank you for your purchase.";
            else if(kind == "generalofarmies")
            infoBoxText2Sucs.text = "Product \"General of Armies\" was buyed.\nAll your Abilities are on the maximum.\nThank you for your purchase.";
            else if(kind == "cleverpack")
            infoBoxText2Sucs.text = "Product \"Clever Pack\" was buyed.\n1000 Dogtags, Additional Armor (+1HP) and Sapper (opens Rare crates).\nThank you for your purchase.";
            else if(kind == "ultimatepack")
            infoBoxText2Sucs.text = "Product \"Ultimate Pack\" was buyed.\n1000 Dogtags,  Additional Armor (+1HP), Sapper (opens Rare crates) and General of Armies (abilities on max).\nThank you for your purchase.";
        }
    }
    /// <summary>
    /// Opens the failure box, whose texts were set in Start; no PlayerPrefs values are touched and
    /// reload is unchanged.
    /// </summary>
    public void PurchaseUnsucces()
    {
     infoBoxUnsucs.SetActive(true);   
    }


    /// <summary>
    /// Closes whichever result box is open. After an unlock purchase it stores market under the
    /// Menu key and loads the Main_Menu scene through the loader, so the scene's objects start
    /// again from the updated PlayerPrefs. Otherwise it passes nothing to the success box's
    /// component and hides both boxes.
    /// </summary>
    public void HideInfoboxes()
    {
        if(reload)
        {
            PlayerPrefs.SetString("Menu", "market");
            loader.LoadScene("Main_Menu");
        }else
        {
            infoBoxSucs.GetComponent<Infobox_Succes>().ShowProduct("nothing");
            infoBoxSucs.SetActive(false);
            infoBoxUnsucs.SetActive(false);
        }
    }

    /// <summary>
    /// Adds to the stored Dogtags total. GetInt yields 0 for a missing key, so a first purchase of
    /// 250 on a fresh install stores 250.
    /// </summary>
    void AddDT(int dt)
    {
        int a = PlayerPrefs.GetInt("Dogtags");
        a += dt;
        PlayerPrefs.SetInt("Dogtags",a);
    }

    /// <summary>
    /// Only hides buttons and never shows them again, so repeated calls change nothing further.
    /// Owning the armor or sapper flag hides both packs; the general flag hides the ultimate pack
    /// but not the clever pack. For example, with only generalofarmies set to 1, the General and
    /// Ultimate buttons are hidden, while Armor, Sapper and Clever stay visible.
    /// </summary>
    void SetProductButtons()
    {
        if(PlayerPrefs.GetInt("additionalarmor")!=0){productAddArmor.SetActive(false); productClever.SetActive(false); productUltimate.SetActive(false);}
        if(PlayerPrefs.GetInt("recruitsapper")!=0){productSapper.SetActive(false); productClever.SetActive(false); productUltimate.SetActive(false);}
        if(PlayerPrefs.GetInt("generalofarmies")!=0){productUltimate.SetActive(false); productGeneralOA.SetActive(false);}
    }
}
