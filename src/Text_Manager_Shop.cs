/*
 * Puts Czech text on the shop's ammo titles and buy/sell labels when the saved "language"
 * preference is exactly "czech". Any other value, or no saved preference, leaves the labels with
 * the text they were given in the editor.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Text_Manager_Shop : MonoBehaviour{

  string language;

  public Text ammoTitleText1;
  public Text ammoTitleText2;
  public Text ammoTitleText3;
  public Text ammoTitleText4;

  public Text standardBuyText;
  public Text standardSellText;
  public Text hEBuyText;
  public Text hESellText;
  public Text aPBuyText;
  public Text aPSellText;
  public Text flamesBuyText;
  public Text flamesSellText;

    void Start(){
      language = PlayerPrefs.GetString("language");
      // The preference is read once in Start, so after a language change the labels update only
      // when this component starts again. Each "\n" splits a label into an action line and a price
      // line.
      if(language == "czech")//cesky jazyk
      {
        ammoTitleText1.text = "Standardní 75 munice (100 musíš mít)";
        ammoTitleText2.text = "Explosivní munice (HE)";
        ammoTitleText3.text = "Průbojná munice (AP)";
        ammoTitleText4.text = "Náplně plamenometu";

        standardBuyText.text = "KUP 20\nza 6 Dogtagů";
        standardSellText.text = "PRODEJ 20\nza 1 Dogtag";
        hEBuyText.text = "KUP 10\nza 6 Dogtagů";
        hESellText.text = "PRODEJ 10\nza 2 Dogtagy";
        aPBuyText.text = "KUP 30\nza 6 Dogtagů";
        aPSellText.text = "PRODEJ 30\nza 3 Dogtagy";
        flamesBuyText.text = "KUP 1\nza 6 Dogtagů";
        flamesSellText.text = "PRODEJ 1\nza 4 Dogtagy";

      }
  }//end start
}
