/*
 * Shows one randomly chosen gameplay tip, out of 54, in a tip box. Start caches the saved language
 * and fills the box once. The public ShowHint can then be called again at any time to replace the
 * tip with a new random draw. One drawn number selects the same tip position in both the Czech and
 * the English chain, so tip n covers the same advice in either language. English is the fallback
 * for every language value other than "czech".
 */
using UnityEngine;
using UnityEngine.UI;

public class Tipbox_script : MonoBehaviour
{
  /// <summary>
  /// Heading label. It is rewritten on every ShowHint call, so whatever text it holds in the editor
  /// gets replaced.
  /// </summary>
  public Text titleText;
  /// <summary>
  /// Gets the selected tip. When the drawn number matches no branch, it keeps the tip it had
  /// before.
  /// </summary>
  public Text tipText;
  /// <summary>
  /// Set only in Start. Until then it is null, so a ShowHint call made before Start falls through
  /// to the English tips.
  /// </summary>
  string language;

  // Start is called before the first frame update
  void Start()
    {
      // Cached here instead of being read on each draw, so a language changed while the box is
      // active is picked up only when the component starts again.
      language = PlayerPrefs.GetString("language");
      // Fills the box as soon as the component starts, so the player does not keep seeing the
      // editor's placeholder text.
      ShowHint();
    }

    /// <summary>
    /// Public so it can be wired to an input event such as a tap on the box. Each call draws
    /// independently, so the same tip can come up twice in a row, with about a 1 in 54 chance.
    /// </summary>
    public void ShowHint()
    {
      // The integer overload of Random.Range excludes its upper bound, so ran is 1 to 54, matching
      // the 54 branches in each chain. Adding a 55th tip means raising this bound to 56 and adding
      // a branch to both chains.
      int ran = Random.Range(1, 55);
      // This is an exact, case-sensitive match. "Czech", or a preference that was never saved,
      // selects English.
      if(language=="czech")
      {
        // The Czech heading is set on every call, together with the tip, so the two always come
        // from the same language.
        titleText.text = "RADA";
        // Only the branch whose number equals ran runs. There is no final else, so a number
        // outside 1–54 would leave tipText unchanged.
        if(ran==1){ tipText.text = "Bedny s podporou obsahují různou munici, sbírej je.";  }
        else if(ran==2){ tipText.text = "Kombinuj používání různé munice. Zastav například vozidlo HE municí a doraž ho 75mm granátem.";  }
        else if(ran==3){ tipText.text = "AP střelivo má vysokou kadenci a dokáže ničit vozidla po celé délce bojiště.";  }
        else if(ran==4){ tipText.text = "Standardní 75mm munice je velmi účinná, měj ji vždy dostatek.";  }
        else if(ran==5){ tipText.text = "HE munice poškodí vozidla a na nějakou dobu je znehybní, využij toho.";  }
        else if(ran==6){ tipText.text = "Plamenomet je velmi účinný v dolní části bojiště a ničí vozidla i po stranách.";  }
        else if(ran==7){ tipText.text = "Vlak je dostatečně pancéřován, aby odolal kulometné palbě.";  }
        else if(ran==8){ tipText.text = "HE munice a plamenomet dokáží z vozidel vyrazit bonusovou bednu.";  }
        else if(ran==9){ tipText.text = "Používej vojenskou podporu, získáš tak převahu nad tanky a můžeš sbírat bedny s municí.";  }
        else if(ran==10){ tipText.text = "Každá další oprava vlaku v boji stojí více Dogtagů.";  }
        else if(ran==11){ tipText.text = "Miny se aktivují po 5 vteřinách od položení na bojiště.";  }
        else if(ran==12){ tipText.text = "Vozidla, která najedou na minu explodují a zůstane po nich bonusová bedna.";  }
        else if(ran==13){ tipText.text = "Občas může mina selhat, nespoléhej na ni na 100%.";  }
        else if(ran==14){ tipText.text = "Zátaras zadrží nejen vozidla, ale dokáže nějakou dobu odolat i palbě.";  }
        else if(ran==15){ tipText.text = "Zátaras může občas selhat. Proti nepřátelským střelám je ale spolehlivý.";  }
        else if(ran==16){ tipText.text = "Za ochráněné budovy a jiné prostředí lze obdržet bonus. Sledujte chování zeleného indikátoru v horní části bojiště.";  }
        else if(ran==17){ tipText.text = "Průběh jednotlivých vln útoků tanků v bitvách lze sledovat na červeném indikátoru v dolní části bojiště.";  }
        else if(ran==18){ tipText.text = "Dosažené skóre v bitvách a misích zvyšuje tvoji hodnost.";  }
        else if(ran==19){ tipText.text = "Čím větší hodnost máš, tím lépe dokážeš manévrovat.";  }
        else if(ran==20){ tipText.text = "Větší hodnost znamená rychlejší získávání vojenské podpory v bitvách a misích.";  }
        else if(ran==21){ tipText.text = "Čím vyšší hodnost, tím levnější je první oprava vlaku. Každá další oprava je ale dražší.";  }
        else if(ran==22){ tipText.text = "Při služebním postupu (hodnost) získáváš drobné bonusy. Nezapomeň si je v menu vybrat tapnutím na ikony na ose.";  }
        else if(ran==23){ tipText.text = "Sbírejte bedny po zničených vozidlech. Obsahují body, Dogtagy a některé jsou vzácné.";  }
        else if(ran==24){ tipText.text = "Vzácné bedny lze otevřít v menu a mohou obsahovat potřebný materiál.";  }
        else if(ran==25){ tipText.text = "Vzácné bedny mohou obsahovat munici, Dogtagy nebo tajné dokumenty.";  }
        else if(ran==26){ tipText.text = "Tajné dokumenty zvyšují tvé celkové skóre.";  }
        else if(ran==27){ tipText.text = "Pokus se získat medaile v boji, urychlí tvůj služební postup.";  }
        else if(ran==28){ tipText.text = "Prozkoumej v hlavním menu právě dostupné medaile.";  }
        else if(ran==29){ tipText.text = "Nezapomeň si vybrat v menu bonus za dosažené medaile.";  }
        else if(ran==30){ tipText.text = "Tapnutím na medaili v menu ji můžeš sdílet s přáteli.";  }
        else if(ran==31){ tipText.text = "Tlačítko Zpět na vašem zařízení zapauzuje hru.";  }
        else if(ran==32){ tipText.text = "Tlačítko Zpět v bitvě zobrazí seznam medailí, které můžete získat.";  }
        else if(ran==33){ tipText.text = "Tlačítko Zpět v misi zobrazí cíl mise, průběh a odznaky, které můžete získat.";  }
        else if(ran==34){ tipText.text = "Hudbu lze vypnout v menu Nastavení (ozubené kolo).";  }
        else if(ran==35){ tipText.text = "Pokud si chceš zopakovat tutoriál, zapni ho v menu Nastavení.";  }
        else if(ran==36){ tipText.text = "Munici získanou během bojů nebo ze vzácných beden lze směnit v menu za Dogtagy.";  }
        else if(ran==37){ tipText.text = "Standardní 75mm munice máš na začátku každého boje minimálně 100 kusů.";  }
        else if(ran==38){ tipText.text = "Pokud potřebuješ více některého typu munice, můžeš ji dokoupit za Dogtagy v menu.";  }
        else if(ran==39){ tipText.text = "Dogtagy slouží jako herní měna. Můžeš je získat mnoha způsoby.";  }
        else if(ran==40){ tipText.text = "Dogtagy můžeš získat během boje za zničená vozidla a za skóre.";  }
        else if(ran==41){ tipText.text = "Dogtagy můžeš také nakoupit v menu nebo je získat i za sledování reklamy.";  }
        else if(ran==42){ tipText.text = "V bitvách můžeš získávat medaile. Kontroluj čas od času výpis medailí v bitvě stiskem tlačítka Zpět na tvém zařízení.";  }
        else if(ran==43){ tipText.text = "Postup v misích znamená otvírání nových bojišť a tím i nových žebříčků, ve kterých se můžeš umístit.";  }
        else if(ran==44){ tipText.text = "Během misí můžeš získávat přírůstkové medaile. Sleduj v hlavním menu které jsou právě aktuální.";  }
        else if(ran==45){ tipText.text = "Sleduj barvu indikátorů zaměření na bocích bojiště. Můžou ti včas odhalit blížící se nebezpečí.";  }
        else if(ran==46){ tipText.text = "Každý tank má slabé místo a může být zničen jediným 75mm granátem.";  }
        else if(ran==47){ tipText.text = "Zásahy do věže tanku ji zpomalují při otáčení.";  }
        else if(ran==48){ tipText.text = "Zásahy do pásů, motoru atp. zpomalují tank.";  }
        else if(ran==49){ tipText.text = "Sleduj pozorně chování tanků před výstřelem, může ti to pomoci v taktice boje.";  }
        else if(ran==50){ tipText.text = "Pozoruj chování tanků v různých situacích, lze toho využít během boje.";  }
        else if(ran==51){ tipText.text = "Za zničené budovy a ostatní prostředí ubývá možnost získat bonusové skóre.";  }
        else if(ran==52){ tipText.text = "Tapnutím na tohle informační okénko s radou můžeš zobrazit radu další.";  }
        else if(ran==53){ tipText.text = "Opevni se, využij vojenskou podporu - miny a zátarasy.";  }
        else if(ran==54){ tipText.text = "Letecký úder vyčistí celé bitevní pole.";  }
      }//konec ceskych tipu
      else
      {
        // The English heading is also the fallback for any unrecognised language value.
        titleText.text = "HINT";
        // The English chain uses the same numbering as the Czech chain. When editing, keep the tip
        // numbers aligned so that a tip means the same thing in both languages.
        if(ran==1){ tipText.text = "Crates with support contain various kind of ammunition, you should to collect them.";  }
        else if(ran==2){ tipText.text = "Use and combine different ammunition. Stop vehicle by the HE ammunition and finish it with a 75mm grenade.";  }
        else if(ran==3){ tipText.text = "The AP ammunition has a high cadence and can destroy targets through to the entire battlefield.";  }
        else if(ran==4){ tipText.text = "Standard 75mm ammunition is very effective, always you should have any.";  }
        else if(ran==5){ tipText.text = "HE ammunition damages vehicles and immobilize these for some time. Use it for your succes.";  }
        else if(ran==6){ tipText.text = "The flamethrower is very efficient at the bottom of the battlefield and destroys the vehicles even on the sides.";  }
        else if(ran==7){ tipText.text = "The train is sufficiently armored to withstand machine gun fire.";  }
        else if(ran==8){ tipText.text = "The HE ammunition and the flamethrower can gain the bonus crate from the vehicles.";  }
        else if(ran==9){ tipText.text = "Use military support calls, your chance will rise and you can pick up boxes of ammunition too.";  }
        else if(ran==10){ tipText.text = "Every additional repair of the train in the fight is costing more Dogtags.";  }
        else if(ran==11){ tipText.text = "The mines are activated 5 seconds after laying on the battlefield.";  }
        else if(ran==12){ tipText.text = "The vehicles that will collide with the mine will explode and the bonus crate will remain on the battlefield.";  }
        else if(ran==13){ tipText.text = "Sometimes a mine can fail so do not rely on the mine for 100%.";  }
        else if(ran==14){ tipText.text = "Antitank barrier can stop not only the vehicles, but can also withstand the enemy fire for some time.";  }
        else if(ran==15){ tipText.text = "Tank trap can sometimes fail. However, it is reliable against enemy missiles.";  }
        else if(ran==16){ tipText.text = "Protected buildings and other environments can give you a bonus. Monitor the behavior of the green indicator at the top of the battlefield.";  }
        else if(ran==17){ tipText.text = "The course of individual waves of tanks attacks in battles can be seen on the red indicator at the bottom of the battlefield.";  }
        else if(ran==18){ tipText.text = "Achieved score in battles and missions increase your rank.";  }
        else if(ran==19){ tipText.text = "The higher rank you have, the better you can maneuver.";  }
        else if(ran==20){ tipText.text = "Higher rank means faster acquisition of military support calls in battles and missions.";  }
        else if(ran==21){ tipText.text = "The higher is your rank, the cheaper the first repair of the train. Every other repair is more expensive.";  }
        else if(ran==22){ tipText.text = "You get tiny bonuses during your rank process. Do not forget to select them in the menu by tapping the icons on the rank progress bar.";  }
        else if(ran==23){ tipText.text = "Collect the crates from destroyed vehicles. They contain score, Dogtags, and some are rare.";  }
        else if(ran==24){ tipText.text = "Rare crates can be opened in the menu and these can contain the necessary stuff.";  }
        else if(ran==25){ tipText.text = "Rare crates can contain ammunition, dogtags or secret documents.";  }
        else if(ran==26){ tipText.text = "Secret documents increase your overall score.";  }
        else if(ran==27){ tipText.text = "An attempt to get a medal in a fight will speed up your career.";  }
        else if(ran==28){ tipText.text = "Explore the medals available in the main menu.";  }
        else if(ran==29){ tipText.text = "Do not forget to get a bonus in the menu from the medals.";  }
        else if(ran==30){ tipText.text = "Touch the medal in the menu to share it with your friends.";  }
        else if(ran==31){ tipText.text = "The Back button on your device will pause the game.";  }
        else if(ran==32){ tipText.text = "The Back button in battle displays a list of medals that you can get.";  }
        else if(ran==33){ tipText.text = "The Back button in the mission shows the mission goals, progress and the badges you can get.";  }
        else if(ran==34){ tipText.text = "You can turn off music in the Settings (gear icon) menu.";  }
        else if(ran==35){ tipText.text = "If you want to repeat the tutorial, turn it on in the Settings menu.";  }
        else if(ran==36){ tipText.text = "Ammunition acquired during fights or from the rare crates can be exchanged for the Dogtags. You can do it in the menu.";  }
        else if(ran==37){ tipText.text = "The standard 75mm ammunition has at least 100 pieces at the beginning of each fight.";  }
        else if(ran==38){ tipText.text = "If you need more ammo of some type, you can exchange it with the Dogtags in the menu .";  }
        else if(ran==39){ tipText.text = "Dogtags serve as a game currency. You can get them in many ways.";  }
        else if(ran==40){ tipText.text = "You can get the Dogtags from destroyed vehicles and the score during the fight.";  }
        else if(ran==41){ tipText.text = "You can also buy dogtags in the Shop menu or get some after watch the ads.";  }
        else if(ran==42){ tipText.text = "You can win medals at battles. Time to time check the medals list in battle by pressing the Back button on your device.";  }
        else if(ran==43){ tipText.text = "Progress in the missions can open new battlefields and hence new leaderboards for you.";  }
        else if(ran==44){ tipText.text = "During missions, you can earn incremental medals. Watch in the main menu what medals are just current.";  }
        else if(ran==45){ tipText.text = "Watch the color of the aiming pointers on the sides of the battlefield (arrows). They can uncover an imminent danger in time.";  }
        else if(ran==46){ tipText.text = "Each vehicle has a weak spot and can be destroyed by a single 75mm grenade.";  }
        else if(ran==47){ tipText.text = "Hits into the tank tower slow down the turret when rotating.";  }
        else if(ran==48){ tipText.text = "Hits into the tracks, engine and hull slow down the vehicle.";  }
        else if(ran==49){ tipText.text = "Watch closely the tanks' behavior before the shot, it can help you with your tactics.";  }
        else if(ran==50){ tipText.text = "Observe the behavior of tanks in different situations, your observation can be valuable during combat.";  }
        else if(ran==51){ tipText.text = "Destroyed buildings and environments decreases a chance of getting a bonus score";  }
        else if(ran==52){ tipText.text = "Tap this advice box to get next advice.";  }
        else if(ran==53){ tipText.text = "Fortify yourself, use military support - the mines and antitank traps.";  }
        else if(ran==54){ tipText.text = "The airstrike will clear the entire battlefield.";  }
      }//konec anglickych tipu

    }//ShowHint
}
