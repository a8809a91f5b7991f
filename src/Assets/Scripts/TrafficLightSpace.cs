using UnityEngine;
using UnityEngine.UI;

public class TrafficLightSpace : MonoBehaviour
{
    public Button button;
    public int state;
    public GameObject greenCircle, yellowTriangle, RedSquare;
    private GameController gameController;//reference to the game's controller. Needed for checking wins and whose turn it is
    public void setGameControllerReference(GameController controller) // used by the controller at awake to give itself to each space
    {
        gameController = controller;
    }
   /// <summary>
   /// State only climbs from 0 to 3, and the space locks at 3. The turn always ends, even when the
   /// state did not change.
   /// </summary>
   public void incrState() {
        if (state < 3)
        {
            state += 1;
            updateImg();
        }
        if (state == 3) {
            button.interactable = false;
        }
        gameController.endTurn();
    }
    /// <summary>
    /// State 0 leaves all three shapes hidden.
    /// </summary>
    public void updateImg() {//The sprite of the button's state changes by turning on and off GameObjects overlayed on the buttons.
        greenCircle.SetActive(false);
        yellowTriangle.SetActive(false);
        RedSquare.SetActive(false);
        if (state == 1){
            greenCircle.SetActive(true);
        }
        if (state == 2){
            yellowTriangle.SetActive(true);
        }
        if (state == 3){
            RedSquare.SetActive(true);
        }


    }
}
