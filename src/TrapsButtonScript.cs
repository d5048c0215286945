/*
 * Drives the in-battle button that places a trap. Start sets the price from the player's rank and
 * finds the GameController by tag. PlaceTrap then checks the saved Dogtags, spawns the trap at the
 * object named "across_kruh", reports it to the GameController, disables the button and blinks the
 * minus-dogtag marker. If the player cannot afford the trap, the out-of-dogtags signal plays
 * instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TrapsButtonScript : MonoBehaviour
{
  public  Text costText;
  public GameObject rankClass;
  private int rank;
  public GameObject trapObject;
  private Vector3 wherePlaceTrap;
  private GameController gameController;
  /// <summary>
  /// This value is overwritten by SetCost in Start.
  /// </summary>
  public int dTCost = 1;
  public GameObject noDogtags;
  public GameObject minusDogtag;

    // Start is called before the first frame update
    void Start()
    {
        SetCost();
        GameObject gameControllerObject = GameObject.FindWithTag("GameController");
        if (gameControllerObject != null)
        {
            gameController = gameControllerObject.GetComponent<GameController>();
        }
        if (gameControllerObject == null)
        {
            Debug.Log("Nemuzu najit objekt Game Controller!");
        }
    }//konec start

    public void PlaceTrap()
    {
      // In the scene named "Tutorial" the affordability check is skipped. Even so, countDogtags is
      // still called with the cost.
      if(PlayerPrefs.GetInt("Dogtags") >= dTCost || SceneManager.GetActiveScene().name == "Tutorial")
      {
      wherePlaceTrap = GameObject.Find("across_kruh").transform.position;
      // z is forced to 0 so the trap spawns in the gameplay plane, whatever the depth of the
      // marker object.
      wherePlaceTrap.z = 0f;
      Instantiate(trapObject, wherePlaceTrap, transform.rotation);
      //pocita dogtagy
      gameController.countDogtags(-dTCost);
      BattlefieldInfoManager.Instance.CreateBonusText("Trap Nr." + gameController.CountTraps(),GameObject.Find("across_kruh").transform.position);
      gameController.SupportCrate();

      // Nothing in this class re-enables the button. The fill amount starts at 0 so it can be
      // visibly refilled.
      GetComponent<Button>().interactable = false;
      GetComponent<Image>().fillAmount = 0;

      StartCoroutine (MinusDogtagSignal());
      gameController.Counter("trapcall", 1);
    }//elaps
    else{ OutOfDogtag(); }
    }
    //not enough dogtags
    private void OutOfDogtag(){
        Vector3 outOfDogtagsWheerePlay = transform.position;
        outOfDogtagsWheerePlay.z = 5f;
        noDogtags.transform.position = outOfDogtagsWheerePlay;
        noDogtags.transform.localScale = new Vector3(70f, 70f,1f);
        noDogtags.GetComponent<OutOfDogtags_scrpt>().run = true;
    }//konec out of dogtags

    /// <summary>
    /// Blinks the marker 4 times. At 1.5 per second, progress takes 0.4 s to reach 0.6 (enlarged)
    /// and 0.2 s to reach 0.3 (normal), so the blinking lasts about 2.4 s. The original local scale
    /// and position are captured first so each blink can restore them.
    /// </summary>
    System.Collections.IEnumerator MinusDogtagSignal() {
            Vector3 minusDogtagPosition = minusDogtag.transform.localPosition;
            Vector3 minusDogtagScale = minusDogtag.transform.localScale;
            float _progress = 0f;
            int repeat = 4;
            while(repeat>0){
                minusDogtag.transform.localScale = new Vector3(68f, 68f,1f);
                minusDogtag.transform.localPosition = new Vector3(21f, -1f,-1f);
                while (_progress < 0.6)
                    {
                        _progress += Time.deltaTime * 1.5f;
                        yield return null;
                    }
                minusDogtag.transform.localScale = minusDogtagScale;
                minusDogtag.transform.localPosition = minusDogtagPosition; 
                _progress = 0f; 
                while (_progress < 0.3)
                    {
                        _progress += Time.deltaTime *1.5f;
                        yield return null;
                    }
                repeat--;
                }
        }//konec minus dogtag Signal dole na jednom stupatku

  /// <summary>
  /// Cost by rank: 0–2 costs 4, 3–5 costs 3, 6–16 costs 2, and 17 costs 1. Any other rank costs 7.
  /// For example, rank 10 gives 2, and the label shows "-2". The method is public, so it can be
  /// called again when the rank changes.
  /// </summary>
  public void SetCost()
  {
    rank = rankClass.GetComponent<RankClass>().GetRankPosition();
    if(rank == 0)//administrativaci
      {dTCost = 4;}
    else if(rank == 1)//cumil
      {dTCost = 4;}
    else if(rank == 2)
      {dTCost = 4;}
    else if(rank == 3)
      {dTCost = 3;}
    else if(rank == 4)
      {dTCost = 3;}
    else if(rank == 5)
      {dTCost = 3;}
    else if(rank == 6)
      {dTCost = 2;}
    else if(rank == 7)
      {dTCost = 2;}
    else if(rank == 8)
      {dTCost = 2;}
    else if(rank == 9)
      {dTCost = 2;}
    else if(rank == 10)
      {dTCost = 2;}
    else if(rank == 11)
      {dTCost = 2;}
    else if(rank == 12)
      {dTCost = 2;}
    else if(rank == 13)
      {dTCost = 2;}
    else if(rank == 14)
      {dTCost = 2;}
    else if(rank == 15)
      {dTCost = 2;}
    else if(rank == 16)
      {dTCost = 2;}
    else if(rank == 17)
      {dTCost = 1;}
    else
      {dTCost = 7;}

      costText.text = "-"+dTCost;
  }//konec metody

}
