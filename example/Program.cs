// The host's part, done by Unity's scene: builds the board, calls Awake, delivers clicks and prints the screen.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
    public static GameController buildScene()
    {
        GameController game = new GameObject().AddComponent<GameController>();
        game.buttonList = new Text[12];
        for (int i = 0; i < 12; i++)
        {
            GameObject space = new GameObject();
            TrafficLightSpace tlSpace = space.AddComponent<TrafficLightSpace>();
            tlSpace.button = space.AddComponent<Button>();
            tlSpace.greenCircle = new GameObject();
            tlSpace.yellowTriangle = new GameObject();
            tlSpace.RedSquare = new GameObject();
            // The Text sits on a child of the space, so GetComponentInParent from a buttonList
            // entry reaches the space's components.
            game.buttonList[i] = new GameObject { parent = space }.AddComponent<Text>();
        }
        game.BG1 = new GameObject();
        game.BG2 = new GameObject();
        game.gameOverPanel = new GameObject();
        game.gameOverText = new GameObject().AddComponent<Text>();
        // Awake is non-public, so it is called by reflection, as Unity would call it before the
        // first click.
        typeof(GameController).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, null);
        return game;
    }

    public static void click(GameController game, string arg)
    {
        if (arg == "r")
        {
            game.reset();
            return;
        }
        TrafficLightSpace tlSpace = game.buttonList[int.Parse(arg)].GetComponentInParent<TrafficLightSpace>();
        // A click on a space that is not interactable is dropped, as a Unity Button drops it.
        if (tlSpace.button.interactable)
            tlSpace.incrState();
    }

    public static string screen(GameController game)
    {
        string s = "";
        for (int i = 0; i < 12; i++)
        {
            TrafficLightSpace tlSpace = game.buttonList[i].GetComponentInParent<TrafficLightSpace>();
            // A space shows its first active shape in the order green, yellow, red, else a dot.
            s += tlSpace.greenCircle.activeSelf ? "G" : tlSpace.yellowTriangle.activeSelf ? "Y" : tlSpace.RedSquare.activeSelf ? "R" : ".";
            // A newline follows every fourth space, so the 12 spaces print as three rows of four.
            s += i % 4 == 3 ? "\n" : " ";
        }
        if (game.gameOverPanel.activeSelf)
            return s + game.gameOverText.text;
        return s + (game.BG1.activeSelf ? "Player 1's turn" : "Player 2's turn");
    }

    public static void Main(string[] args)
    {
        GameController game = buildScene();
        foreach (string arg in args)
        {
            click(game, arg);
            Console.WriteLine(screen(game) + "\n");
        }
    }
}
