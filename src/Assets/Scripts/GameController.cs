/*
 * Runs a two-player turn game on a board whose cell states live in a TrafficLightSpace found above
 * each button text. Awake hands this controller to every space, then resets to player 1 with all
 * states zero and buttons enabled. A space calls endTurn after changing its state. endTurn looks
 * for three equal nonzero states along any listed line: a match names the current player the
 * winner and disables the buttons, otherwise the turn passes.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameController : MonoBehaviour
{
    public Text[] buttonList;
    private int currentPlayer;
    public GameObject gameOverPanel;
    public Text gameOverText;
    public GameObject resetButton;
    public GameObject BG1;//BGs are the outer sections of the game board. There are two of them. Only one is active at a time.
    public GameObject BG2;
    /// <summary>
    /// Indices assume rows of four, so twelve cells: {0,5,10} runs diagonally down-right and
    /// {2,5,8} down-left.
    /// </summary>
    private int[,] lines = new int[,] {//Wins are defined as such. Any horizontal, vertical, or diagonal line in which all boxes have the same state
    {0, 1, 2},{1, 2, 3},
    {4, 5, 6},{5, 6, 7},
    {8, 9, 10},{9, 10, 11},
    {0, 4, 8},{1, 5, 9},
    {2, 6, 10},{3, 7, 11},
    {0, 5, 10},{1, 6, 11},
    {2, 5, 8},{3, 6, 9}
    };



    private void Awake()
    {
        for (int c = 0; c < buttonList.Length; c++) {
            buttonList[c].GetComponentInParent<TrafficLightSpace>().setGameControllerReference(this);
        }
        reset();

    }
    public int getState(int buttonID) {
        return buttonList[buttonID].GetComponentInParent<TrafficLightSpace>().state;
    }
    public void  setState(int buttonID, int state)
    {
        TrafficLightSpace tlSpace = buttonList[buttonID].GetComponentInParent<TrafficLightSpace>();
        tlSpace.state = state;
        tlSpace.updateImg();
    }

    public void endTurn()
    {
        for (int c = 0; c < lines.GetLength(0); c++)
        {
            int a = lines[c, 0];
            int b = lines[c, 1];
            int m = lines[c, 2];
            // The nonzero test keeps an untouched line from winning, and the states need only
            // match each other, not belong to the mover.
            if ((getState(a) != 0) && ((getState(a) == getState(b)) && (getState(b) == getState(m)))){
                // The winner is whoever just moved, since the player switch happens only when no
                // line matches.
                gameOver(currentPlayer + "");
                return;
            }
        }
        
        // Toggles between 1 and 2.
        setCurrentPlayer(3 - currentPlayer);

    }
    
    /// <summary>
    /// Any value other than 1 shows BG2.
    /// </summary>
    private void setCurrentPlayer(int player) {
        currentPlayer = player;
        if (currentPlayer == 1)
        {
            BG1.SetActive(true);
            BG2.SetActive(false);
        }
        else
        {
            BG1.SetActive(false);
            BG2.SetActive(true);
        }

    }

    private void gameOver(string winningPlayer) {
        setBoardInteractable(false);
        setGameOverText("Player " + winningPlayer + " wins!");

    }
    private void setGameOverText(string value) {
        gameOverPanel.SetActive(true);
        gameOverText.text = value;
    }









    public void reset() {
        setCurrentPlayer(1);
        gameOverPanel.SetActive(false);


        setBoardInteractable(true);
        for (int i = 0; i < buttonList.Length; i++)
        {
            buttonList[i].text = "";
            setState(i, 0);
        }
    }
    private void setBoardInteractable(bool toggle) {
        for (int i = 0; i < buttonList.Length; i++) {
            buttonList[i].GetComponentInParent<Button>().interactable = toggle;
        }
    }
}
