/*
 * These tests drive a scene built by Program with space-separated click tokens, then compare the
 * text from Program.screen or check whether each board button is interactable. Each test plays a
 * fresh scene, so no state carries between tests.
 */
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    static GameController play(string clicks)
    {
        GameController game = Program.buildScene();
        // RemoveEmptyEntries drops blank tokens, so an empty string gives zero clicks and leaves
        // the scene as built.
        foreach (string c in clicks.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
            Program.click(game, c);
        return game;
    }

    static void assertClickable(GameController game, bool clickable)
    {
        foreach (Text t in game.buttonList)
            Assert.Equal(clickable, t.GetComponentInParent<Button>().interactable);
    }

    static void assertNewGame(GameController game)
    {
        // The expected screen is three rows of four cells, then one status line.
        Assert.Equal(". . . .\n. . . .\n. . . .\nPlayer 1's turn", Program.screen(game));
        assertClickable(game, true);
    }

    [Fact]
    public void startShowsEmptyBoardForPlayerOne()
    {
        assertNewGame(play(""));
    }

    [Fact]
    public void turnsStepTheSpaceAndPassThePlay()
    {
        GameController game = play("0 0 0");
        Assert.Equal("R . . .\n. . . .\n. . . .\nPlayer 2's turn", Program.screen(game));
        // After three clicks on cell 0, that cell shows R and its button must be disabled.
        Assert.False(game.buttonList[0].GetComponentInParent<Button>().interactable);
    }

    [Fact]
    public void rowWinEndsTheGame()
    {
        GameController game = play("0 4 1 5 2");
        Assert.Equal("G G G .\nG G . .\n. . . .\nPlayer 1 wins!", Program.screen(game));
        assertClickable(game, false);
    }

    [Fact]
    public void resetPlaysAgain()
    {
        // The clicks before "r" play a finished game, so this checks that "r" restores the
        // new-game screen and buttons.
        assertNewGame(play("0 0 0 4 1 5 2 r"));
    }

    [Theory]
    [InlineData("0 1 4 5 8", "Player 1 wins!")]
    [InlineData("0 3 5 7 10", "Player 1 wins!")]
    [InlineData("0 4 1 5 3 6", "Player 2 wins!")]
    [InlineData("0 0 1 2", "Y G G .\n. . . .\n. . . .\nPlayer 1's turn")]
    [InlineData("0 0 0 0", "R . . .\n. . . .\n. . . .\nPlayer 2's turn")]
    [InlineData("0 4 1 5 2 11", ". . . .\nPlayer 1 wins!")]
    public void rules(string clicks, string screenEnd)
    {
        // EndsWith checks only the tail: for "0 4 1 5 2 11", cell 11 sits in the last row, which
        // must stay ". . . ." after the win.
        Assert.EndsWith(screenEnd, Program.screen(play(clicks)));
    }
}
